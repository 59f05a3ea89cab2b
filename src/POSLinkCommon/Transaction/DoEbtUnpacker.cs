/*
 * Turns a raw EBT-transaction reply into a DoEbtResponse. The decoded ISO-8859-1 string loses
 * three leading and two trailing characters and is split on FS (U+001C) into positional fields.
 * Fields 4, 8 and 9 are parsed by the host, trace and additional-info unpackers, and the response
 * merges those results with the amount, account, reversal, credential and tax fields. eWIC
 * balance, detail and earliest expiry date are taken only from the additional-info block.
 */
using System;
using System.Text;
using POSLinkAdmin;
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Transaction
{
    class DoEbtUnpacker : Response
    {
        /// <summary>
        /// Returns null for replies shorter than five characters.
        /// </summary>
        internal static DoEbtResponse Unpack(byte[] buffer)
        {
            // ISO-8859-1 gives one character per byte, keeping offsets aligned with the buffer.
            string sRspData = Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (sRspData.Length < 5)
            {
                return null;
            }

            // Example: a 25-character reply keeps Substring(3, 20), characters 3 through 22;
            // exactly 5 characters leaves an empty string.
            sRspData = sRspData.Substring(3, sRspData.Length - 5);

            var response = new DoEbtResponse();
            // The highest index read below is 13, so the array returned for the count 14 must
            // contain at least 14 entries.
            var content = Common.FillStringArray(sRspData.Split('\u001C'), 14);
            var unpackerHost = new HostVisa1Unpacker();
            unpackerHost.Unpack(content[4]);

            var unpackerTrace = new TraceVisa1Unpacker();
            unpackerTrace.Unpack(content[8]);


            var additionalInfo = new AdditionalInfoRspSplitForSemi();
            // Needed before AccountUnpacker.Unpack, which takes this object, and before the many
            // copies out of it that follow.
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

            // Account data starts from field 7 and the additional-info block; the card-bin and
            // program-type values are then overwritten from the block's Account part.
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
            response.CardInformation = additionalInfo.CardInfo;
            response.MultiMerchant = additionalInfo.MultiMerchant;
            response.SignatureInformation = additionalInfo.Signature;

            // The reversal object is decoded from field 11, then its status and amount are set
            // from the additional-info block.
            response.TorInformation = TorUnpacker.Unpack(content[11]);
            response.TorInformation.reversalStatus = additionalInfo.ReversalStatus;
            response.TorInformation.reverseAmount = additionalInfo.ReverseAmount;

            response.HostCredentialInformation = HostCredentialUnpacker.Unpack(content[12]);
            response.TaxDetails = TaxDetailUnpacker.UnpackArray(content[13]);

            // Combines three sources: ECR id and timestamp from the trace field, reference number
            // from the additional-info block, trace number from the host field.
            response.HostTraceInformation = new HostTraceResponse();
            response.HostTraceInformation.EcrTransactionId = unpackerTrace.HostTraceInformation.EcrTransactionId;
            response.HostTraceInformation.HostTimeStamp = unpackerTrace.HostTraceInformation.HostTimeStamp;
            response.HostTraceInformation.HostReferenceNumber = additionalInfo.HostReferenceNumber;
            response.HostTraceInformation.HostTraceNumber = unpackerHost.HostTraceInformation.HostTraceNumber;

            response.TransactionBehavior = new TransactionBehaviorResponse();
            response.TransactionBehavior.PinStatusNumber = additionalInfo.PinStatusNumber;
            response.TransactionBehavior.UserLanguageStatus = additionalInfo.UserLanguageStatus;

            // Created fresh and filled from the additional-info block only, with no dedicated
            // field in the reply.
            response.EwicInformation = new EwicInformationResponse();
            response.EwicInformation.EwicBalance = additionalInfo.EwicBalance;
            response.EwicInformation.EwicDetail = additionalInfo.EwicDetail;
            response.EwicInformation.EarliestBenefitExpiryDate = additionalInfo.EarliestBenefitExpiryDate;
            return response;
        }
    }
}
