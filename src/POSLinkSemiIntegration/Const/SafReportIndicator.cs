/*
 * COM-visible SAF report scope: new, failed or all records; NotSet is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("DFC75B9F-FDBD-435B-B4BB-66FD90393540")]
    public enum SafReportIndicator
    {
        NotSet,
        NewRecordReport,
        FailedRecordReport,
        All
    }
}
