using POSLinkAdmin;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description : Saf summary report request packer class
    /// </summary>
    internal class SafSummaryReportPacker
    {
        /// <summary>
        /// Builds the R10 SAF summary request carrying only the SAF indicator.
        /// </summary>
        internal static byte[] Pack(SafSummaryReportRequest request)
        {
            return Common.AddStxAndLrc(
                  "\u0002"
                + "R10"
                + "\u001C"
                + "1.65"
                + "\u001C"
                + Common.ParseSafReportIndicatorToString(request.SafIndicator)
                + "\u0003"
            );
        }
    }
}
