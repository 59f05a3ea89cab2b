using POSLinkAdmin;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description : Local failed report request packer class
    /// </summary>
    internal class LocalFailedReportPacker
    {
        /// <summary>
        /// Local failed report command R04 takes no parameters.
        /// </summary>
        internal static byte[] Pack()
        {
            return Common.AddStxAndLrc(
                  "\u0002"
                + "R04"
                + "\u001C"
                + "1.65"
                + "\u0003"
            );
        }
    }
}
