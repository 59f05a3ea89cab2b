/*
 * Turns a raw credit-transaction reply into a DoCreditResponse. The reply is decoded as
 * ISO-8859-1, stripped of three leading and two trailing characters, and split on FS (U+001C) into
 * 21 positional fields. Field 4 feeds the host unpacker, field 8 the trace unpacker and field 12
 * the additional-info unpacker. Values from these three parsers are then spread across the
 * response: host, amount, account, trace, reversal, card-on-file and host trace data each combine
 * a dedicated field with entries from the additional-info block. The remaining fields go to their
 * own unpackers or are stored as plain strings.
 */
using System;
using System.Text;
using POSLinkAdmin;
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Transaction
{
    class DoCreditUnpacker : Response
    {
        /// <summary>
        /// Returns null when the reply has fewer than five characters; otherwise builds the whole
        /// response from the split fields.
        /// </summary>
        internal static DoCreditResponse Unpack(byte[] buffer)
        {
            // One character per byte under ISO-8859-1, so string offsets equal byte offsets.
            string sRspData = Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (sRspData.Length < 5)
            {
                return null;
            }

            // Drops characters 0 to 2 and the final two. Example: a 30-character reply keeps
            // Substring(3, 25), characters 3 through 27.
            sRspData = sRspData.Substring(3, sRspData.Length - 5);

            var response = new DoCreditResponse();
            // Every index from 2 to 20 is read below, so the array returned for the count 21 must
            // have at least 21 entries when the terminal sends fewer fields.
            var content = Common.FillStringArray(sRspData.Split('\u001C'), 21);
            var unpackerHost = new HostVisa1Unpacker();
            unpackerHost.Unpack(content[4]);
            var unpackerTrace = new TraceVisa1Unpacker();
            unpackerTrace.Unpack(content[8]);

            var additionalInfo = new AdditionalInfoRspSplitForSemi();
            // Must run before AccountUnpacker.Unpack, which receives this object as an argument,
            // and before any of the copies from it below.
            additionalInfo.Unpack(content[12]);

            response.ResponseCode = content[2];
            response.ResponseMessage = content[3];

            response.HostInformation = unpackerHost.HostInformation;
            response.HostInformation.HostEchoData = additionalInfo.HostEchoData;
            response.HostInformation.PrintLine1 = additionalInfo.PrintLine1;
            response.HostInformation.PrintLine2 = additionalInfo.PrintLine2;
            response.HostInformation.PrintLine3 = additionalInfo.PrintLine3;
            response.HostInformation.PrintLine4 = additionalInfo.PrintLine4;
            response.HostInformation.PrintLine5 = additionalInfo.PrintLine5;
            response.HostInformation.AdditionalResponseData = additionalInfo.AdditionalResponseData;

            response.TransactionType = Common.ParseStringToTransactionType(content[5]);

            response.AmountInformation = AmountUnpacker.Unpack(content[6]);
            response.AmountInformation.DiscountAmount = additionalInfo.DiscountAmount;
            response.AmountInformation.OriginalTipAmount = additionalInfo.OriginalTipAmount;

            // The account object is built from field 7 together with the additional-info block,
            // then four card-bin and program-type values are copied over it from the block's
            // Account part.
            response.AccountInformation = AccountUnpacker.Unpack(content[7], additionalInfo);
            response.AccountInformation.CardBin = additionalInfo.Account.CardBin;
            response.AccountInformation.UpdatedCardBin = additionalInfo.Account.UpdatedCardBin;
            response.AccountInformation.ProgramType = additionalInfo.Account.ProgramType;
            response.AccountInformation.HostProgramType = additionalInfo.Account.HostProgramType;

            response.TraceInformation = unpackerTrace.TraceInformation;
            response.TraceInformation.Sn = additionalInfo.Sn;
            response.TraceInformation.SettlementDate = additionalInfo.SettlementDate;
            response.TraceInformation.GlobalUid = additionalInfo.GlobalUid;

            // AVS, commercial and MOTO/e-commerce data each come only from their own field, with
            // nothing merged from the additional-info block.
            response.AvsInformation = AvsUnpacker.Unpack(content[9]);
            response.CommercialInformation = CommercialUnpacker.Unpack(content[10]);
            response.MotoECommerceInformation = MotoECommerceUnpacker.Unpack(content[11]);
            response.Restaurant = additionalInfo.Restaurant;
            response.PaymentTransactionInformation = additionalInfo.PaymentTransInfo;
            response.CardInformation = additionalInfo.CardInfo;
            response.MultiMerchant = additionalInfo.MultiMerchant;
            response.PaymentEmvTag = additionalInfo.PaymentEmvTag;
            response.FleetCard = additionalInfo.FleetCard;
            response.EdcType = additionalInfo.EdcType;

            response.VasInformation = VasUnpacker.Unpack(content[13]);

            response.TorInformation = TorUnpacker.Unpack(content[14]);
            response.TorInformation.reversalStatus = additionalInfo.ReversalStatus;
            response.TorInformation.reverseAmount = additionalInfo.ReverseAmount;

            // Stored as the raw field text without further parsing.
            response.PayloadData = content[15];

            response.HostCredentialInformation = HostCredentialUnpacker.Unpack(content[16]);

            // Card-on-file data merges three parsers: token and token serial number from the
            // additional-info block, transaction identifier from the host field, and the two
            // remaining values from the trace field.
            response.CofInformation = new CofResponse();
            response.CofInformation.Token = additionalInfo.Cof.Token;
            response.CofInformation.TokenSerialNumber = additionalInfo.Cof.TokenSerialNumber;
            response.CofInformation.TransactionIdentifier = unpackerHost.CofResponse.TransactionIdentifier;
            response.CofInformation.PaymentService2000 = unpackerTrace.CofResponse.PaymentService2000;
            response.CofInformation.AuthorizationResponse = unpackerTrace.CofResponse.AuthorizationResponse;

            response.SignatureInformation = additionalInfo.Signature;
            response.TaxDetails = TaxDetailUnpacker.UnpackArray(content[17]);
            response.DynamicCurrencyConversion = DynamicCurrencyConversionUnpacker.Unpack(content[18]);
            // Kept as the raw field string.
            response.Uid = content[19];

            response.QuasiCashPurchaseInformation = QuasiCashPurchaseInformationUnpacker.Unpack(content[20]);

            // Reference number comes from the additional-info block, trace number from the host
            // field, ECR id and timestamp from the trace field.
            response.HostTraceInformation = new HostTraceResponse();
            response.HostTraceInformation.EcrTransactionId = unpackerTrace.HostTraceInformation.EcrTransactionId;
            response.HostTraceInformation.HostTimeStamp = unpackerTrace.HostTraceInformation.HostTimeStamp;
            response.HostTraceInformation.HostReferenceNumber = additionalInfo.HostReferenceNumber;
            response.HostTraceInformation.HostTraceNumber = unpackerHost.HostTraceInformation.HostTraceNumber;

            response.TransactionBehavior = new TransactionBehaviorResponse();
            response.TransactionBehavior.PinStatusNumber = additionalInfo.PinStatusNumber;
            response.TransactionBehavior.UserLanguageStatus = additionalInfo.UserLanguageStatus;

            // Built fresh and filled only from the additional-info block.
            response.FpsInformation = new FpsResponse();
            response.FpsInformation.Fps = additionalInfo.Fps;
            response.FpsInformation.FpsSignature = additionalInfo.FpsSignature;
            response.FpsInformation.FpsReceipt = additionalInfo.FpsReceipt;
            return response;
        }
    }
}
