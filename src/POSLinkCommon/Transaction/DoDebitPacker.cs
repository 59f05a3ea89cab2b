/*
 * Builds the framed debit request: positional FS-separated fields between STX and ETX, returned
 * through Common.AddStxAndLrc as bytes. Its layout extends the cash layout with an account field,
 * lodging, tax details and quasi-cash purchase data. MakeAdditionalInfo combines restaurant,
 * signature, fleet card, multi-merchant and FSA blocks with the behavior, host and original
 * sub-blocks, joined by ST_GS_ICH. FsaData goes both to the behavior packer and to its own block.
 */
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;

namespace POSLinkCommon.Transaction
{
    internal static class DoDebitPacker
    {
        /// <summary>
        /// Field order is type, amount, account, trace, cashier, additional info, echo data,
        /// continuous screen, lodging, host credential, tax details, quasi-cash; a position is the
        /// only thing that identifies a field.
        /// </summary>
        internal static byte[] Pack(DoDebitRequest request)
        {
            TraceVisa1Packer traceVisa1 = new TraceVisa1Packer();
            traceVisa1.TraceRequest = request.TraceInformation;
            traceVisa1.HostTraceRequest = request.HostTraceInformation;
            traceVisa1.HostInformationRequest = request.HostInformation;

            string item = "";
            item += POSLinkConstant.STX;
            item += POSLinkDefine.DEFINE_INDICATOR_02;
            item += POSLinkConstant.FS;
            item += POSLinkDefine.DEFINE_VERSION_02;
            item += POSLinkConstant.FS;
            item += Common.ParseTransactionTypeToString(request.TransactionType);
            item += POSLinkConstant.FS;
            item += AmountPacker.Pack(request.AmountInformation);
            item += POSLinkConstant.FS;
            // The account packer also reads TransactionBehavior, so behavior settings can shape
            // this field.
            item += AccountPacker.Pack(request.AccountInformation, request.TransactionBehavior);
            item += POSLinkConstant.FS;
            item += traceVisa1.Pack();
            item += POSLinkConstant.FS;
            item += CashierPacker.Pack(request.CashierInformation);
            item += POSLinkConstant.FS;
            item += MakeAdditionalInfo(request);
            item += POSLinkConstant.FS;
            // A null HostInformation leaves the echo slot empty while its FS is still written, so
            // the fields after it keep their positions.
            if (request.HostInformation != null)
            {
                item += request.HostInformation.PosEchoData;
            }
            item += POSLinkConstant.FS;
            if (request.TransactionBehavior != null)
            {
                item += Common.ParseContinuousScreenToString(request.TransactionBehavior.ContinuousScreen);
            }
            item += POSLinkConstant.FS;
            item += LodgingPacker.Pack(request.Lodging);
            item += POSLinkConstant.FS;
            item += HostCredentialPacker.Pack(request.HostCredential);
            item += POSLinkConstant.FS;
            item += TaxDetailPacker.PackArray(request.TaxDetails);
            item += POSLinkConstant.FS;
            // Quasi-cash data is last, so ETX follows it with no FS.
            item += QuasiCashPurchaseInformationPacker.Pack(request.QuasiCashPurchaseInformation);

            item += POSLinkConstant.ETX;

            return Common.AddStxAndLrc(item);
        }

        /// <summary>
        /// Optional blocks are added only when non-null, each followed by ST_GS_ICH. The behavior,
        /// host and original packers always run, and the order of appends fixes each block's place
        /// in the field.
        /// </summary>
        private static string MakeAdditionalInfo(DoDebitRequest request)
        {
            string subData = "";
            if (request.Restaurant != null)
            {
                subData += RestaurantPacker.Pack(request.Restaurant);
                subData += POSLinkConstant.ST_GS_ICH;
            }
            if (request.SignatureInformation != null)
            {
                subData += SignaturePacker.Pack(request.SignatureInformation);
                subData += POSLinkConstant.ST_GS_ICH;
            }

            TransactionBehaviorVisa1Packer transactionBehaviorVisa1 = new TransactionBehaviorVisa1Packer();
            transactionBehaviorVisa1.TransactionBehaviorRequest = request.TransactionBehavior;
            // The FSA data goes to the behavior packer here and is packed again as its own block
            // at the end, both from the same object.
            transactionBehaviorVisa1.FsaData = request.FsaData;
            subData += transactionBehaviorVisa1.Pack();

            HostInformationVisa1Packer hostInformationVisa1 = new HostInformationVisa1Packer();
            hostInformationVisa1.HostInformation = request.HostInformation;
            hostInformationVisa1.TraceRequest = request.TraceInformation;
            hostInformationVisa1.HostTraceInformation = request.HostTraceInformation;
            // Host information, trace, host trace, account and cashier sections are all handed to
            // one packer, so a change to any of them can alter the host sub-block.
            hostInformationVisa1.AccountRequest = request.AccountInformation;
            hostInformationVisa1.CashierRequest = request.CashierInformation;
            subData += hostInformationVisa1.Pack();

            OriginalVisa1Packer original = new OriginalVisa1Packer();
            original.Original = request.Original;
            original.TraceRequest = request.TraceInformation;
            original.HostTraceInformation = request.HostTraceInformation;
            original.AccountRequest = request.AccountInformation;
            original.OriginalTransactionType = Common.ParseTransactionTypeToString(request.OriginalTransactionType);
            original.AmountRequest = request.AmountInformation;
            subData += original.Pack();

            if (request.FleetCard != null)
            {
                subData += FleetCardPacker.Pack(request.FleetCard);
                subData += POSLinkConstant.ST_GS_ICH;
            }

            if (request.MultiMerchant != null)
            {
                subData += MultiMerchantPacker.Pack(request.MultiMerchant);
                subData += POSLinkConstant.ST_GS_ICH;
            }

            if (request.FsaData != null)
            {
                subData += FsaDataPacker.Pack(request.FsaData);
                subData += POSLinkConstant.ST_GS_ICH;
            }

            string uselessSeparators = "";
            uselessSeparators += POSLinkConstant.ST_GS_ICH;

            // The cleanup handles the separator left after the last optional block, e.g. after
            // FsaData when it is present.
            subData = Common.RemoveUslessSeparator(subData, uselessSeparators);

            return subData;
        }
    }
}
