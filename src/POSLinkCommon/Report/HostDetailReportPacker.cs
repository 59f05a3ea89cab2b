using System;
using POSLinkAdmin;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Host detail request packer class
    /// </summary>
    internal class HostDetailReportPacker
    {
        /// <summary>
        /// Builds the R12 host detail request. Field order is positional, so an empty value still
        /// keeps its FS separator.
        /// </summary>
        internal static byte[] Pack(HostDetailReportRequest request)
        {
            return Common.AddStxAndLrc(
                  "\u0002"
                + "R12"
                + "\u001C"
                + "1.65"
                + "\u001C"
                + Common.ParseEdcTypeToString(request.EdcType)
                + "\u001C"
                + Common.ParseTransactionTypeToString(request.TransactionType)
                + "\u001C"
                + Common.ParseCardTypeToString(request.CardType)
                + "\u001C"
                + request.AuthorizationCode
                + "\u001C"
                + request.EcrTransactionId
                + "\u001C"
                + MakeAdditionalInfo(request)
                + "\u0003"
            );
        }

        /// <summary>
        /// Empty when HostReferenceNumber is null or empty.
        /// </summary>
        private static string MakeAdditionalInfo(HostDetailReportRequest request)
        {
            string additionalInfo = "";

            if (!string.IsNullOrEmpty(request.HostReferenceNumber))
            {
                additionalInfo += "HREF=";
                additionalInfo += request.HostReferenceNumber;
                additionalInfo += "\u001F";
            }

            String uslessSeparator = "";
            uslessSeparator += "\u001F";
            // Strips the extra US separator that is left after the last appended entry.
            additionalInfo = Common.RemoveUslessSeparator(additionalInfo, uslessSeparator);

            return additionalInfo;
        }
    }
}
