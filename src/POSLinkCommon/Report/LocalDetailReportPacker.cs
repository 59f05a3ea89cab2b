using System;
using POSLinkAdmin;
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description : Local detail report request packer class
    /// </summary>
    internal class LocalDetailReportPacker
    {
        internal static byte[] Pack(LocalDetailReportRequest request)
        {
            return Common.AddStxAndLrc(
                  "\u0002"
                + "R02"
                + "\u001C"
                + "1.65"
                + "\u001C"
                + Common.ParseEdcTypeToString(request.EdcType)
                + "\u001C"
                + Common.ParseTransactionTypeToString(request.TransactionType)
                + "\u001C"
                + Common.ParseCardTypeToString(request.CardType)
                + "\u001C"
                + request.RecordNumber
                + "\u001C"
                + request.OriginalReferenceNumber
                + "\u001C"
                + request.AuthorizationCode
                + "\u001C"
                + request.EcrReferenceNumber
                + "\u001C"
                + MakeAdditionalInfo(request)
                + "\u001C"
                + Common.ParseTransactionResultTypeToString(request.TransactionResultType)
                + "\u0003"
            );
        }

        private static string MakeAdditionalInfo(LocalDetailReportRequest request)
        {
            string additionalInfo = "";

            if (!string.IsNullOrEmpty(request.GlobalUid))
            {
                additionalInfo += "GLOBALUID=";
                additionalInfo += request.GlobalUid;
                additionalInfo += "\u001F";
            }

            // The entry is added only when the converter returns a non-empty string. The converter
            // is then called again to get the value that is written.
            if (!string.IsNullOrEmpty(Common.ParseLastTransactionToString(request.LastTransaction)))
            {
                additionalInfo += "LASTTRANSACTION=";
                additionalInfo += Common.ParseLastTransactionToString(request.LastTransaction);
                additionalInfo += "\u001F";
            }

            // This entry has no key prefix; MultiMerchantPacker.Pack supplies all of its text.
            if (request.MultiMerchant != null)
            {
                additionalInfo += MultiMerchantPacker.Pack(request.MultiMerchant);
                additionalInfo += "\u001F";
            }

            String uslessSeparator = "";
            uslessSeparator += "\u001F";
            additionalInfo = Common.RemoveUslessSeparator(additionalInfo, uslessSeparator);

            return additionalInfo;
        }
    }
}
