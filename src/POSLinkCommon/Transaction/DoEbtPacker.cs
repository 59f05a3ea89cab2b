/*
 * Builds the framed EBT request: positional FS-separated fields between STX and ETX, returned
 * through Common.AddStxAndLrc as bytes. The layout matches the debit one without lodging and
 * quasi-cash fields. MakeAdditionalInfo combines restaurant, signature, multi-merchant and eWIC
 * blocks with the behavior, host and original sub-blocks, joined by ST_GS_ICH. EwicInformation
 * feeds both the host-information packer and its own eWIC block.
 */
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;

namespace POSLinkCommon.Transaction
{
    internal static class DoEbtPacker
    {
        /// <summary>
        /// Field order is type, amount, account, trace, cashier, additional info, echo data,
        /// continuous screen, host credential, tax details; there are no tags, so order alone
        /// identifies each field.
        /// </summary>
        internal static byte[] Pack(DoEbtRequest request)
        {
            TraceVisa1Packer traceVisa1 = new TraceVisa1Packer();
            traceVisa1.TraceRequest = request.TraceInformation;
            traceVisa1.HostTraceRequest = request.HostTraceInformation;
            traceVisa1.HostInformationRequest = request.HostInformation;

            string item = "";
            item += POSLinkConstant.STX;
            item += POSLinkDefine.DEFINE_INDICATOR_04;
            item += POSLinkConstant.FS;
            item += POSLinkDefine.DEFINE_VERSION_04;
            item += POSLinkConstant.FS;
            item += Common.ParseTransactionTypeToString(request.TransactionType);
            item += POSLinkConstant.FS;
            item += AmountPacker.Pack(request.AmountInformation);
            item += POSLinkConstant.FS;
            // TransactionBehavior is also handed to the account packer, so it can influence the
            // account field.
            item += AccountPacker.Pack(request.AccountInformation, request.TransactionBehavior);
            item += POSLinkConstant.FS;
            item += traceVisa1.Pack();
            item += POSLinkConstant.FS;
            item += CashierPacker.Pack(request.CashierInformation);
            item += POSLinkConstant.FS;
            item += MakeAdditionalInfo(request);
            item += POSLinkConstant.FS;
            // The echo slot stays empty when HostInformation is null, but its FS is still written,
            // keeping the later fields aligned.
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
            item += HostCredentialPacker.Pack(request.HostCredential);
            item += POSLinkConstant.FS;
            // Tax details close the field list, and ETX follows with no trailing FS.
            item += TaxDetailPacker.PackArray(request.TaxDetails);

            item += POSLinkConstant.ETX;

            return Common.AddStxAndLrc(item);
        }

        /// <summary>
        /// Restaurant, signature, multi-merchant and eWIC blocks are appended only when non-null,
        /// each followed by ST_GS_ICH. The behavior, host and original packers run every time.
        /// </summary>
        private static string MakeAdditionalInfo(DoEbtRequest request)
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
            subData += transactionBehaviorVisa1.Pack();

            HostInformationVisa1Packer hostInformationVisa1 = new HostInformationVisa1Packer();
            hostInformationVisa1.HostInformation = request.HostInformation;
            hostInformationVisa1.TraceRequest = request.TraceInformation;
            hostInformationVisa1.HostTraceInformation = request.HostTraceInformation;
            // Only the EBT path gives eWIC data to the host packer, in addition to packing it as
            // its own block below.
            hostInformationVisa1.EwicInformation = request.EwicInformation;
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

            if (request.MultiMerchant != null)
            {
                subData += MultiMerchantPacker.Pack(request.MultiMerchant);
                subData += POSLinkConstant.ST_GS_ICH;
            }

            // The eWIC block comes after multi-merchant, which places it last in the
            // additional-info field.
            if (request.EwicInformation != null)
            {
                subData += EwicInformationPacker.Pack(request.EwicInformation);
                subData += POSLinkConstant.ST_GS_ICH;
            }

            string uselessSeparators = "";
            uselessSeparators += POSLinkConstant.ST_GS_ICH;

            // The cleanup covers the separator left after the last optional block appended.
            subData = Common.RemoveUslessSeparator(subData, uselessSeparators);

            return subData;
        }
    }
}
