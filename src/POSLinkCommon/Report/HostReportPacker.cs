using POSLinkAdmin;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description : Host report request packer class
    /// </summary>
    internal class HostReportPacker
    {
        /// <summary>
        /// Host report command R06 takes no parameters.
        /// </summary>
        internal static byte[] Pack()
        {
            return Common.AddStxAndLrc(
                  "\u0002"
                + "R06"
                + "\u001C"
                + "1.65"
                + "\u0003"
            );
        }
    }
}
