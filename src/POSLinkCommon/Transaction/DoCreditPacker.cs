/*
 * Builds the framed credit request: positional FS-separated fields between STX and ETX, returned
 * through Common.AddStxAndLrc as bytes. It covers more sections than the cash, debit and EBT
 * packers, including AVS, commercial, MOTO/e-commerce, lodging, auto rental, payload, UID, fleet
 * entries and quasi-cash purchase data. Several request sections feed more than one packer.
 * CofInformation goes to both the trace field and its own additional-info block, FsaData to both
 * the behavior packer and its own block, and CommercialInformation to both its top-level field and
 * the behavior packer. MakeAdditionalInfo joins optional blocks with ST_GS_ICH.
 */
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;

namespace POSLinkCommon.Transaction
{
    internal static class DoCreditPacker
    {
        internal static byte[] Pack(DoCreditRequest request)
        {
            // Only the credit packer passes CofInformation to the trace packer, so COF data can
            // reach the trace field as well as the COF sub-block.
            TraceVisa1Packer traceVisa1 = new TraceVisa1Packer();
            traceVisa1.TraceRequest = request.TraceInformation;
            traceVisa1.CofRequest = request.CofInformation;
            traceVisa1.HostTraceRequest = request.HostTraceInformation;
            traceVisa1.HostInformationRequest = request.HostInformation;

            string item = "";
            item += POSLinkConstant.STX;
            item += POSLinkDefine.DEFINE_INDICATOR_00;
            item += POSLinkConstant.FS;
            item += POSLinkDefine.DEFINE_VERSION_00;
            item += POSLinkConstant.FS;
            item += Common.ParseTransactionTypeToString(request.TransactionType);
            item += POSLinkConstant.FS;
            item += AmountPacker.Pack(request.AmountInformation);
            item += POSLinkConstant.FS;
            // The account packer also receives TransactionBehavior, so behavior settings can
            // change the account field.
            item += AccountPacker.Pack(request.AccountInformation, request.TransactionBehavior);
            item += POSLinkConstant.FS;
            item += traceVisa1.Pack();
            item += POSLinkConstant.FS;
            item += AvsPacker.Pack(request.AvsInformation);
            item += POSLinkConstant.FS;
            item += CashierPacker.Pack(request.CashierInformation);
            item += POSLinkConstant.FS;
            item += CommercialPacker.Pack(request.CommercialInformation);
            item += POSLinkConstant.FS;
            item += MotoECommercePacker.Pack(request.MotoECommerceInformation);
            item += POSLinkConstant.FS;
            item += MakeAdditionalInfo(request);
            item += POSLinkConstant.FS;
            // Empty slots still get their FS, which keeps lodging, auto rental and the later
            // fields at fixed positions.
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
            item += AutoRentalPacker.Pack(request.AutoRental);
            item += POSLinkConstant.FS;
            item += HostCredentialPacker.Pack(request.HostCredential);
            item += POSLinkConstant.FS;
            // PayloadData and Uid are inserted as raw text; a null value concatenates as an empty
            // field.
            item += request.PayloadData;
            item += POSLinkConstant.FS;
            item += request.Uid;
            item += POSLinkConstant.FS;
            item += FleetDataEntryPacker.PackArray(request.FleetDataEntry);
            item += POSLinkConstant.FS;
            // The last field is quasi-cash purchase data, and ETX follows with no trailing FS.
            item += QuasiCashPurchaseInformationPacker.Pack(request.QuasiCashPurchaseInformation);

            item += POSLinkConstant.ETX;

            return Common.AddStxAndLrc(item);
        }

        /// <summary>
        /// Restaurant, signature, fleet card, multi-merchant, COF and FSA blocks are appended only
        /// when non-null, each followed by ST_GS_ICH. The behavior, host and original packers
        /// always run.
        /// </summary>
        private static string MakeAdditionalInfo(DoCreditRequest request)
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
            // FsaData and CommercialInformation are passed to the behavior packer here and packed
            // again elsewhere, so both outputs come from the same objects.
            transactionBehaviorVisa1.FsaData = request.FsaData;
            transactionBehaviorVisa1.CommercialRequest = request.CommercialInformation;
            subData += transactionBehaviorVisa1.Pack();

            HostInformationVisa1Packer hostInformationVisa1 = new HostInformationVisa1Packer();
            hostInformationVisa1.HostInformation = request.HostInformation;
            hostInformationVisa1.TraceRequest = request.TraceInformation;
            hostInformationVisa1.HostTraceInformation = request.HostTraceInformation;
            // The account section is given to both the host and original packers, so changing
            // AccountInformation affects several sub-blocks.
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

            // COF is appended after fleet and multi-merchant; this order decides where it sits
            // inside the additional-info field.
            if (request.CofInformation != null)
            {
                subData += CofPacker.Pack(request.CofInformation);
                subData += POSLinkConstant.ST_GS_ICH;
            }

            if (request.FsaData != null)
            {
                subData += FsaDataPacker.Pack(request.FsaData);
                subData += POSLinkConstant.ST_GS_ICH;
            }

            string uselessSeparators = "";
            uselessSeparators += POSLinkConstant.ST_GS_ICH;

            // The cleanup covers the trailing separator left after whichever optional block was
            // appended last.
            subData = Common.RemoveUslessSeparator(subData, uselessSeparators);

            return subData;
        }
    }
}
