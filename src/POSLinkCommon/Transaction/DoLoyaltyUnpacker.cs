using System;
using System.Text;
using System.Xml.Serialization;
using POSLinkAdmin;
using POSLinkCommon.Util;

namespace POSLinkCommon.Transaction
{
    /// <summary>
    /// Description : Do loyalty response unpacker class
    /// </summary>
    internal class DoLoyaltyUnpacker : Response
    {
        internal static POSLinkSemiIntegration.Transaction.DoLoyaltyResponse Unpack(byte[] buffer)
        {
            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            POSLinkSemiIntegration.Transaction.DoLoyaltyResponse response = new POSLinkSemiIntegration.Transaction.DoLoyaltyResponse();

            // The reads reach token[12], which matches the 13 passed here.
            string[] token = Common.FillStringArray(msg.Split('\u001C'), 13);

            HostVisa1Unpacker hostInfo = new HostVisa1Unpacker();
            hostInfo.Unpack(token[4]);

            TraceVisa1Unpacker traceInfo = new TraceVisa1Unpacker();
            traceInfo.Unpack(token[8]);

            AdditionalInfoRspSplitForSemi infoRsplitForSemi = new AdditionalInfoRspSplitForSemi();
            infoRsplitForSemi.Unpack(token[9]);

            response.ResponseCode = token[2];
            response.ResponseMessage = token[3];
            response.HostInformation = hostInfo.HostInformation;
            response.HostInformation.HostEchoData = infoRsplitForSemi.HostEchoData;
            response.HostInformation.PrintLine1 = infoRsplitForSemi.PrintLine1;
            response.HostInformation.PrintLine2 = infoRsplitForSemi.PrintLine2;
            response.HostInformation.PrintLine3 = infoRsplitForSemi.PrintLine3;
            response.HostInformation.PrintLine4 = infoRsplitForSemi.PrintLine4;
            response.HostInformation.PrintLine5 = infoRsplitForSemi.PrintLine5;
            response.HostInformation.AdditionalResponseData = infoRsplitForSemi.AdditionalResponseData;
            response.TransactionType = Common.ParseStringToTransactionType(token[5]);
            response.AmountInformation = AmountUnpacker.Unpack(token[6]);
            response.AmountInformation.DiscountAmount = infoRsplitForSemi.DiscountAmount;
            response.AmountInformation.OriginalTipAmount = infoRsplitForSemi.OriginalTipAmount;
            // The account unpacker also receives the additional-information helper. The card BIN
            // and program fields are then set again from its Account group, so those four values
            // always follow the additional information.
            response.AccountInformation = AccountUnpacker.Unpack(token[7], infoRsplitForSemi);
            response.AccountInformation.CardBin = infoRsplitForSemi.Account.CardBin;
            response.AccountInformation.UpdatedCardBin = infoRsplitForSemi.Account.UpdatedCardBin;
            response.AccountInformation.ProgramType = infoRsplitForSemi.Account.ProgramType;
            response.AccountInformation.HostProgramType = infoRsplitForSemi.Account.HostProgramType;
            response.TraceInformation = traceInfo.TraceInformation;
            response.TraceInformation.Sn = infoRsplitForSemi.Sn;
            response.TraceInformation.SettlementDate = infoRsplitForSemi.SettlementDate;
            response.TraceInformation.GlobalUid = infoRsplitForSemi.GlobalUid;
            // The restaurant, payment transaction, card, multi-merchant and signature groups are
            // taken whole from the additional information, with no positional field.
            response.Restaurant = infoRsplitForSemi.Restaurant;
            response.PaymentTransactionInformation = infoRsplitForSemi.PaymentTransInfo;
            response.CardInformation = infoRsplitForSemi.CardInfo;
            response.MultiMerchant = infoRsplitForSemi.MultiMerchant;
            response.SignatureInformation = infoRsplitForSemi.Signature;
            // The TOR group is built from token[11], and then its reversal status and amount are
            // overwritten from the additional information.
            response.TorInformation = TorUnpacker.Unpack(token[11]);
            response.TorInformation.reversalStatus = infoRsplitForSemi.ReversalStatus;
            response.TorInformation.reverseAmount = infoRsplitForSemi.ReverseAmount;
            response.HostCredentialInformation = HostCredentialUnpacker.Unpack(token[12]);
            // Host trace data combines three sources: the ECR transaction ID and host timestamp
            // from the trace helper, the host reference number from the additional information,
            // and the host trace number from the host helper.
            response.HostTraceInformation = new POSLinkSemiIntegration.Util.HostTraceResponse();
            response.HostTraceInformation.EcrTransactionId = traceInfo.HostTraceInformation.EcrTransactionId;
            response.HostTraceInformation.HostTimeStamp = traceInfo.HostTraceInformation.HostTimeStamp;
            response.HostTraceInformation.HostReferenceNumber = infoRsplitForSemi.HostReferenceNumber;
            response.HostTraceInformation.HostTraceNumber = hostInfo.HostTraceInformation.HostTraceNumber;
            // The transaction behavior values come only from the additional information.
            response.TransactionBehavior = new POSLinkSemiIntegration.Util.TransactionBehaviorResponse();
            response.TransactionBehavior.PinStatusNumber = infoRsplitForSemi.PinStatusNumber;
            response.TransactionBehavior.UserLanguageStatus = infoRsplitForSemi.UserLanguageStatus;

            return response;
        }
    }
}
