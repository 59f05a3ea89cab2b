/*
 * Turns a raw debit-transaction reply into a DoDebitResponse. After ISO-8859-1 decoding, three
 * leading and two trailing characters are removed and the rest is split on FS (U+001C) into 16
 * positional fields. Fields 4, 8 and 9 are handed to the host, trace and additional-info unpackers
 * first. Their results, plus dedicated unpackers for amount, account, VAS, reversal, credentials,
 * tax, quasi-cash and currency-conversion fields, are then assembled into the response, with the
 * additional-info values layered onto several of those objects.
 */
using System;
using System.Text;
using POSLinkAdmin;
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Transaction
{
    class DoDebitUnpacker : Response
    {
        /// <summary>
        /// A reply under five characters yields null instead of a response.
        /// </summary>
        internal static DoDebitResponse Unpack(byte[] buffer)
        {
            // Each byte becomes one character, so indexes in the decoded string match the byte
            // buffer.
            string sRspData = Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (sRspData.Length < 5)
            {
                return null;
            }

            // Example: a 12-character reply keeps Substring(3, 7), characters 3 through 9; a
            // 5-character reply leaves an empty string and a single empty field.
            sRspData = sRspData.Substring(3, sRspData.Length - 5);

            var response = new DoDebitResponse();
            // Indexes 2 through 15 are all read, so the array returned for the count 16 must reach
            // index 15 even for short replies.
            var content = Common.FillStringArray(sRspData.Split('\u001C'), 16);
            var unpackerHost = new HostVisa1Unpacker();
            unpackerHost.Unpack(content[4]);
            var unpackerTrace = new TraceVisa1Unpacker();
            unpackerTrace.Unpack(content[8]);
            var additionalInfo = new AdditionalInfoRspSplitForSemi();
            // Parsed before the assignments below because AccountUnpacker.Unpack takes it as input
            // and many response parts copy values out of it.
            additionalInfo.Unpack(content[9]);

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

            // Field 7 plus the additional-info block build the account object; the card-bin and
            // program-type values are then set from the block's Account part.
            response.AccountInformation = AccountUnpacker.Unpack(content[7], additionalInfo);
            response.AccountInformation.CardBin = additionalInfo.Account.CardBin;
            response.AccountInformation.UpdatedCardBin = additionalInfo.Account.UpdatedCardBin;
            response.AccountInformation.ProgramType = additionalInfo.Account.ProgramType;
            response.AccountInformation.HostProgramType = additionalInfo.Account.HostProgramType;

            response.TraceInformation = unpackerTrace.TraceInformation;
            response.TraceInformation.Sn = additionalInfo.Sn;
            response.TraceInformation.SettlementDate = additionalInfo.SettlementDate;
            response.TraceInformation.GlobalUid = additionalInfo.GlobalUid;

            response.Restaurant = additionalInfo.Restaurant;
            response.PaymentTransactionInformation = additionalInfo.PaymentTransInfo;
            response.CardInformation = additionalInfo.CardInfo;
            response.MultiMerchant = additionalInfo.MultiMerchant;
            response.PaymentEmvTag = additionalInfo.PaymentEmvTag;
            response.FleetCard = additionalInfo.FleetCard;
            response.SignatureInformation = additionalInfo.Signature;
            // VAS data comes solely from field 10.
            response.VasInformation = VasUnpacker.Unpack(content[10]);

            // Reversal status and amount come from the additional-info block, not from field 11
            // itself.
            response.TorInformation = TorUnpacker.Unpack(content[11]);
            response.TorInformation.reversalStatus = additionalInfo.ReversalStatus;
            response.TorInformation.reverseAmount = additionalInfo.ReverseAmount;

            response.HostCredentialInformation = HostCredentialUnpacker.Unpack(content[12]);
            response.TaxDetails = TaxDetailUnpacker.UnpackArray(content[13]);
            response.QuasiCashPurchaseInformation = QuasiCashPurchaseInformationUnpacker.Unpack(content[14]);
            response.DynamicCurrencyConversion = DynamicCurrencyConversionUnpacker.Unpack(content[15]);

            // Host trace data is combined from the trace field (ECR id, timestamp), the
            // additional-info block (reference number) and the host field (trace number).
            response.HostTraceInformation = new HostTraceResponse();
            response.HostTraceInformation.EcrTransactionId = unpackerTrace.HostTraceInformation.EcrTransactionId;
            response.HostTraceInformation.HostTimeStamp = unpackerTrace.HostTraceInformation.HostTimeStamp;
            response.HostTraceInformation.HostReferenceNumber = additionalInfo.HostReferenceNumber;
            response.HostTraceInformation.HostTraceNumber = unpackerHost.HostTraceInformation.HostTraceNumber;

            response.TransactionBehavior = new TransactionBehaviorResponse();
            response.TransactionBehavior.PinStatusNumber = additionalInfo.PinStatusNumber;
            response.TransactionBehavior.UserLanguageStatus = additionalInfo.UserLanguageStatus;

            // Filled only from the additional-info block.
            response.FpsInformation = new FpsResponse();
            response.FpsInformation.Fps = additionalInfo.Fps;
            response.FpsInformation.FpsSignature = additionalInfo.FpsSignature;
            response.FpsInformation.FpsReceipt = additionalInfo.FpsReceipt;
            return response;
        }
    }
}
