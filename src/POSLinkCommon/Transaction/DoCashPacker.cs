/*
 * Builds the framed request message for a cash transaction. Pack lays out positional fields
 * between STX and ETX, separated by FS, and returns the result of Common.AddStxAndLrc as bytes.
 * Most fields come from section packers that receive parts of the same DoCashRequest, and the
 * trace, host and original packers are each handed several of those parts at once.
 * MakeAdditionalInfo gathers the optional sub-blocks into one field joined by ST_GS_ICH. Every FS
 * is written whether or not its field has data, so an empty section keeps each later field in its
 * place.
 */
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;

namespace POSLinkCommon.Transaction
{
    internal static class DoCashPacker
    {
        /// <summary>
        /// Fields carry no tags, only positions: type, amount, trace, cashier, additional info,
        /// echo data, continuous screen, host credential, tax details. Inserting one shifts every
        /// field after it.
        /// </summary>
        internal static byte[] Pack(DoCashRequest request)
        {
            // The trace field is built from three request sections, not just TraceInformation; any
            // of them may be null at this point.
            TraceVisa1Packer traceVisa1 = new TraceVisa1Packer();
            traceVisa1.TraceRequest = request.TraceInformation;
            traceVisa1.HostTraceRequest = request.HostTraceInformation;
            traceVisa1.HostInformationRequest = request.HostInformation;

            string item = "";
            item += POSLinkConstant.STX;
            // Indicator and version are literals here, while the credit, debit and EBT packers
            // take theirs from POSLinkDefine.
            item += "T10";
            item += POSLinkConstant.FS;
            item += "1.65";
            item += POSLinkConstant.FS;
            item += Common.ParseTransactionTypeToString(request.TransactionType);
            item += POSLinkConstant.FS;
            item += AmountPacker.Pack(request.AmountInformation);
            item += POSLinkConstant.FS;
            item += traceVisa1.Pack();
            item += POSLinkConstant.FS;
            item += CashierPacker.Pack(request.CashierInformation);
            item += POSLinkConstant.FS;
            item += MakeAdditionalInfo(request);
            item += POSLinkConstant.FS;
            // With HostInformation null the echo-data slot is left empty, but the FS after it is
            // still written.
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
            // Tax details are the last field, so ETX follows directly with no closing FS.
            item += TaxDetailPacker.PackArray(request.TaxDetails);

            item += POSLinkConstant.ETX;

            return Common.AddStxAndLrc(item);
        }

        /// <summary>
        /// Restaurant, signature and multi-merchant blocks are added only when present, each
        /// followed by ST_GS_ICH. The behavior, host and original packers run every time, and no
        /// separator is added here after their output.
        /// </summary>
        private static string MakeAdditionalInfo(DoCashRequest request)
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

            HostInformationVisa1Packer hostInformationVisa1Packer = new HostInformationVisa1Packer();
            hostInformationVisa1Packer.HostInformation = request.HostInformation;
            hostInformationVisa1Packer.TraceRequest = request.TraceInformation;
            hostInformationVisa1Packer.HostTraceInformation = request.HostTraceInformation;
            hostInformationVisa1Packer.CashierRequest = request.CashierInformation;

            subData += hostInformationVisa1Packer.Pack();

            OriginalVisa1Packer original = new OriginalVisa1Packer();
            original.Original = request.Original;
            original.TraceRequest = request.TraceInformation;
            original.HostTraceInformation = request.HostTraceInformation;
            original.OriginalTransactionType = Common.ParseTransactionTypeToString(request.OriginalTransactionType);
            original.AmountRequest = request.AmountInformation;
            subData += original.Pack();

            if (request.MultiMerchant != null)
            {
                subData += MultiMerchantPacker.Pack(request.MultiMerchant);
                subData += POSLinkConstant.ST_GS_ICH;
            }

            string uselessSeparators = "";
            uselessSeparators += POSLinkConstant.ST_GS_ICH;

            // The cleanup sees the whole string, including the separator left after the last
            // optional block, e.g. when Restaurant is the only optional block set.
            subData = Common.RemoveUslessSeparator(subData, uselessSeparators);

            return subData;
        }
    }
}
