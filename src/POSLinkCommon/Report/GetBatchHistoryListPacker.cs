using System.Collections.Generic;
using POSLinkAdmin;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description : Get Batch History List request packer class
    /// </summary>
    internal class GetBatchHistoryListPacker
    {
        /// <summary>
        /// Batch history list command R14 has no parameters beyond the version field.
        /// </summary>
        internal static byte[] Pack()
        {
            // The STX and ETX are written inline; AddStxAndLrc finishes the frame.
            return Common.AddStxAndLrc(
                  "\u0002"
                + "R14"
                + "\u001C"
                + "1.65"
                + "\u0003"
            );
        }
    }
}
