/*
 * COM-visible TOR record kind, a reversal record or an EMV second GAC reversal; NotSet is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("91F21935-C4AB-4BEF-80EC-C4EA1144F9FA")]
    public enum TorRecordType
    {
        NotSet,
        ReversalRecord,
        EmvSecondGacReversal
    }
}
