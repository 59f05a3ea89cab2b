/*
 * COM-visible signature result states, from local capture through upload success or failure;
 * NotSet is 0 and FailedDuringUploading is 6.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("B73E118A-F373-4C12-81AD-99E53CD122AB")]
    public enum SignatureResponseStatus
    {
        NotSet,
        LocalCaptured,
        Aborted,
        Timeout,
        NotAvailable,
        SuccessfullyUploaded,
        FailedDuringUploading
    }
}
