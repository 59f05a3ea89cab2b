/*
 * Builds the request bytes for a card-information query: STX, fixed fields "T18" and "1.65", then
 * transaction type, amount and the card-unique-identifier flag, joined by FS and passed to
 * Common.AddStxAndLrc.
 */
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Transaction
{
    internal static class GetCardInformationPacker
    {
        internal static byte[] Pack(GetCardInformationRequest request)
        {
            // The identifier flag is the last field, so ETX follows it with no FS.
            string sRequest = "\u0002"
                + "T18"
                + "\u001C"
                + "1.65"
                + "\u001C"
                + Common.ParseTransactionTypeToString(request.TransactionType)
                + "\u001C"
                + AmountPacker.Pack(request.AmountInformation)
                + "\u001C"
                + Common.ParseEnableCardUniqueIdentifierToString(request.EnableCardUniqueIdentifier)
                + "\u0003";

            return Common.AddStxAndLrc(sRequest);
        }
    }
}
