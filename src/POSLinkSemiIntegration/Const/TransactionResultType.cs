/*
 * COM-visible result filter: successful only, failed only or all; NotSet is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("13E1C2B7-15EF-49D0-8B6B-2820DA8EDF21")]
    public enum TransactionResultType
    {
        NotSet,
        SuccessfulOnly,
        FailedOnly,
        All
    }
}
