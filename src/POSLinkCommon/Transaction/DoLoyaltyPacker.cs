/*
 * Builds the request bytes for a loyalty transaction. Two fixed literal fields and the packed
 * amount, account, trace, cashier, additional-info, echo, screen and credential parts are joined
 * by FS (U+001C) between STX and ETX, then passed to Common.AddStxAndLrc. MakeAdditionalInfo packs
 * optional restaurant, signature and multi-merchant blocks around the transaction-behavior,
 * host-information and original-transaction blocks, using US (U+001F) as the inner separator.
 */
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Transaction
{
    internal class DoLoyaltyPacker
    {
        /// <summary>
        /// Positions are fixed, so an FS is written after each field except the last, even when the
        /// field is empty.
        /// </summary>
        internal static byte[] Pack(DoLoyaltyRequest request)
        {
            // Set up before the string is built; its Pack output becomes the trace field.
            var tracePacker = new TraceVisa1Packer();
            tracePacker.TraceRequest = request.TraceInformation;
            tracePacker.HostTraceRequest = request.HostTraceInformation;
            tracePacker.HostInformationRequest = request.HostInformation;

            var sRequest = "";
            sRequest += "\u0002";
            // Fixed literal fields "T08" and "1.65" follow STX.
            sRequest += "T08";
            sRequest += "\u001C";
            sRequest += "1.65";
            sRequest += "\u001C";
            sRequest += Common.ParseTransactionTypeToString(request.TransactionType);
            sRequest += "\u001C";
            sRequest += AmountPacker.Pack(request.AmountInformation);
            sRequest += "\u001C";
            // The account packer takes TransactionBehavior as its second input.
            sRequest += AccountPacker.Pack(request.AccountInformation, request.TransactionBehavior);
            sRequest += "\u001C";
            sRequest += tracePacker.Pack();
            sRequest += "\u001C";
            sRequest += CashierPacker.Pack(request.CashierInformation);
            sRequest += "\u001C";
            sRequest += MakeAdditionalInfo(request);
            sRequest += "\u001C";

            // A null HostInformation gives an empty echo field while keeping its FS, so later
            // positions do not shift.
            if (request.HostInformation != null)
                sRequest += request.HostInformation.PosEchoData;
            sRequest += "\u001C";

            if (request.TransactionBehavior != null)
                sRequest += Common.ParseContinuousScreenToString(request.TransactionBehavior.ContinuousScreen);
            sRequest += "\u001C";

            // Host credentials are the final field, so ETX follows without an FS.
            sRequest += HostCredentialPacker.Pack(request.HostCredential);
            
            sRequest += "\u0003";

            return Common.AddStxAndLrc(sRequest);
        }

        /// <summary>
        /// Optional blocks are appended only when their request member is non-null, each ending in
        /// US; the three packer-built blocks are always appended in fixed order.
        /// </summary>
        private static string MakeAdditionalInfo(DoLoyaltyRequest request)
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

            // Transaction behavior, host information and original transaction data are appended
            // without a US added here, whatever their request members hold.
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
            original.OriginalTransactionType = Common.ParseTransactionTypeToString(request.OriginalTransactionType);
            original.AmountRequest = request.AmountInformation;
            sRequest += original.Pack();

            if (request.MultiMerchant != null)
            {
                sRequest += MultiMerchantPacker.Pack(request.MultiMerchant);
                sRequest += "\u001F";
            }

            var uselessSeparator = "";
            uselessSeparator += "\u001F";
            // The result is passed through Common.RemoveUslessSeparator with a single US before
            // being returned.
            sRequest = Common.RemoveUslessSeparator(sRequest, uselessSeparator);

            return sRequest;
        }
    }
}
