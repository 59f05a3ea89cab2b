using POSLinkAdmin;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description : History report request packer class
    /// </summary>
    internal class HistoryReportPacker
    {
        /// <summary>
        /// History report command R08 takes no parameters.
        /// </summary>
        internal static byte[] Pack()
        {
            return Common.AddStxAndLrc(
                  "\u0002"
                + "R08"
                + "\u001C"
                + "1.65"
                + "\u0003"
            );
        }
    }
}
