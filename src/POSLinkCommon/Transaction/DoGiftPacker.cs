/*
 * Builds the request bytes for a gift-card transaction. Fixed leading values and the packed
 * amount, account, trace, cashier, additional-info, echo, screen, credential and tax parts are
 * joined by FS (U+001C) between STX and ETX, and the string is handed to Common.AddStxAndLrc. The
 * additional-info part is itself a run of sub-blocks joined by US (U+001F), assembled in
 * MakeAdditionalInfo from the same request object.
 */
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Transaction
{
    internal static class DoGiftPacker
    {
        /// <summary>
        /// Field order is positional, so every FS is written even when the value between two of
        /// them is empty.
        /// </summary>
        internal static byte[] Pack(DoGiftRequest request)
        {
            // The trace packer receives trace, host-trace and host information before its Pack
            // call below.
            var tracePacker = new TraceVisa1Packer();
            tracePacker.TraceRequest = request.TraceInformation;
            tracePacker.HostTraceRequest = request.HostTraceInformation;
            tracePacker.HostInformationRequest = request.HostInformation;

            var sRequest = "";
            // Starts with STX (U+0002) and the two fixed literal fields "T06" and "1.65".
            sRequest += "\u0002";
            sRequest += "T06";
            sRequest += "\u001C";
            sRequest += "1.65";
            sRequest += "\u001C";
            sRequest += Common.ParseTransactionTypeToString(request.TransactionType);
            sRequest += "\u001C";
            sRequest += AmountPacker.Pack(request.AmountInformation);
            sRequest += "\u001C";
            // The account packer also receives TransactionBehavior along with the account data.
            sRequest += AccountPacker.Pack(request.AccountInformation, request.TransactionBehavior);
            sRequest += "\u001C";
            sRequest += tracePacker.Pack();
            sRequest += "\u001C";
            sRequest += CashierPacker.Pack(request.CashierInformation);
            sRequest += "\u001C";
            // Packed into one FS field; its inner parts are separated by US characters.
            sRequest += MakeAdditionalInfo(request);
            sRequest += "\u001C";

            // With no HostInformation the echo field is left empty, but the FS after it is still
            // added so later fields keep their positions.
            if (request.HostInformation != null)
                sRequest += request.HostInformation.PosEchoData;
            sRequest += "\u001C";

            // A null TransactionBehavior likewise leaves an empty field rather than dropping it.
            if (request.TransactionBehavior != null)
                sRequest += Common.ParseContinuousScreenToString(request.TransactionBehavior.ContinuousScreen);
            sRequest += "\u001C";

            sRequest += HostCredentialPacker.Pack(request.HostCredential);
            sRequest += "\u001C";

            // Tax details are the last field, so ETX follows directly with no FS.
            sRequest += TaxDetailPacker.PackArray(request.TaxDetails);

            sRequest += "\u0003";

            // The finished string, STX and ETX included, is converted to the returned bytes by
            // Common.AddStxAndLrc.
            return Common.AddStxAndLrc(sRequest);
        }

        /// <summary>
        /// Restaurant, signature and multi-merchant blocks are added only when present, each
        /// followed by US; the transaction-behavior, host-information and original-transaction
        /// packers are always called and appended in that fixed order.
        /// </summary>
        private static string MakeAdditionalInfo(DoGiftRequest request)
        {
            var sRequest = "";
            if (request.Restaurant != null)
            {
                sRequest += RestaurantPacker.Pack(request.Restaurant);
                sRequest += "\u001F";
            }
            if (request.SignatureInformation != null)
            {
                sRequest += SignaturePacker.Pack(request.SignatureInformation);
                sRequest += "\u001F";
            }

            // These three packers are given request members that may be null; their output is
            // appended with no US added here.
            var transBehaviorPackerParam = new TransactionBehaviorVisa1Packer();
            transBehaviorPackerParam.TransactionBehaviorRequest = request.TransactionBehavior;
            sRequest += transBehaviorPackerParam.Pack();

            var packerParam = new HostInformationVisa1Packer();
            packerParam.HostInformation = request.HostInformation;
            packerParam.TraceRequest = request.TraceInformation;
            packerParam.HostTraceInformation = request.HostTraceInformation;
            packerParam.AccountRequest = request.AccountInformation;
            packerParam.CashierRequest = request.CashierInformation;
            sRequest += packerParam.Pack();

            var original = new OriginalVisa1Packer();
            original.Original = request.Original;
            original.TraceRequest = request.TraceInformation;
            original.HostTraceInformation = request.HostTraceInformation;
            original.AccountRequest = request.AccountInformation;
            // The original transaction type is converted to its string form here, before the
            // packer runs.
            original.OriginalTransactionType = Common.ParseTransactionTypeToString(request.OriginalTransactionType);
            original.AmountRequest = request.AmountInformation;
            sRequest += original.Pack();

            // Multi-merchant comes last, after the original-transaction block.
            if (request.MultiMerchant != null)
            {
                sRequest += MultiMerchantPacker.Pack(request.MultiMerchant);
                sRequest += "\u001F";
            }

            var uselessSeparator = "";
            uselessSeparator += "\u001F";
            // The assembled string is passed through Common.RemoveUslessSeparator with a single
            // US, and that result is returned.
            sRequest = Common.RemoveUslessSeparator(sRequest, uselessSeparator);

            return sRequest;
        }
    }
}
