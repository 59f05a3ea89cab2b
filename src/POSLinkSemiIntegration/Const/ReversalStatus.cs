/*
 * COM-visible reversal outcome: aborted, timeout, failed or succeeded; NotSet is the zero default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("BD707A1E-D35F-48D1-9B32-EF0FBAC3D5E1")]
    public enum ReversalStatus
    {
        NotSet,
        Aborted,
        Timeout,
        ReversalFailed,
        ReversalSuccess
    }
}
