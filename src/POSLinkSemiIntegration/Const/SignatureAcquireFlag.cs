/*
 * COM-visible flag for whether a signature is required; NotSet is the zero default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("F0843AAC-B3DA-466F-B059-F99236EEA1E6")]
    public enum SignatureAcquireFlag
    {
        NotSet,
        NotRequired,
        Required
    }
}
