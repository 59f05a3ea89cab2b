using POSLinkAdmin;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description : Local total report request packer class
    /// </summary>
    internal class LocalTotalReportPacker
    {
        /// <summary>
        /// Builds the R00 local total request with only EDC type and card type after the version.
        /// </summary>
        internal static byte[] Pack(LocalTotalReportRequest request)
        {
            return Common.AddStxAndLrc(
                  "\u0002"
                + "R00"
                + "\u001C"
                + "1.65"
                + "\u001C"
                + Common.ParseEdcTypeToString(request.EdcType)
                + "\u001C"
                + Common.ParseCardTypeToString(request.CardType)
                + "\u0003"
            );
        }
    }
}
