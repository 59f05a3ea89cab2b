using System;
using System.Text;
using System.Xml.Serialization;
using POSLinkAdmin;
using POSLinkCommon.Util;

namespace POSLinkCommon.Transaction
{
    /// <summary>
    /// Description : Do qr payment response unpacker class
    /// </summary>
    internal class DoQrPaymentUnpacker : Response
    {
        internal static POSLinkSemiIntegration.Transaction.DoQrPaymentResponse Unpack(byte[] buffer)
        {
            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            POSLinkSemiIntegration.Transaction.DoQrPaymentResponse response = new POSLinkSemiIntegration.Transaction.DoQrPaymentResponse();

            // In this layout the trace field is token[7] and the additional information is
            // token[9]. The reads reach token[12], which matches the 13 passed here.
            string[] token = Common.FillStringArray(msg.Split('\u001C'), 13);

            HostVisa1Unpacker hostInfo = new HostVisa1Unpacker();
            hostInfo.Unpack(token[4]);

            TraceVisa1Unpacker traceInfo = new TraceVisa1Unpacker();
            traceInfo.Unpack(token[7]);

            AdditionalInfoRspSplitForSemi infoRsplitForSemi = new AdditionalInfoRspSplitForSemi();
            infoRsplitForSemi.Unpack(token[9]);

            response.ResponseCode = token[2];
            response.ResponseMessage = token[3];
            // The host helper's object is assigned first; its echo data, five print lines and
            // additional response data are then overwritten from the additional information.
            response.HostInformation = hostInfo.HostInformation;
            response.HostInformation.HostEchoData = infoRsplitForSemi.HostEchoData;
            response.HostInformation.PrintLine1 = infoRsplitForSemi.PrintLine1;
            response.HostInformation.PrintLine2 = infoRsplitForSemi.PrintLine2;
            response.HostInformation.PrintLine3 = infoRsplitForSemi.PrintLine3;
            response.HostInformation.PrintLine4 = infoRsplitForSemi.PrintLine4;
            response.HostInformation.PrintLine5 = infoRsplitForSemi.PrintLine5;
            response.HostInformation.AdditionalResponseData = infoRsplitForSemi.AdditionalResponseData;
            response.TransactionType = Common.ParseStringToTransactionType(token[5]);
            // DiscountAmount and OriginalTipAmount are replaced from the additional information
            // after AmountUnpacker builds the group from token[6].
            response.AmountInformation = AmountUnpacker.Unpack(token[6]);
            response.AmountInformation.DiscountAmount = infoRsplitForSemi.DiscountAmount;
            response.AmountInformation.OriginalTipAmount = infoRsplitForSemi.OriginalTipAmount;
            response.TraceInformation = traceInfo.TraceInformation;
            response.TraceInformation.Sn = infoRsplitForSemi.Sn;
            response.TraceInformation.SettlementDate = infoRsplitForSemi.SettlementDate;
            response.TraceInformation.GlobalUid = infoRsplitForSemi.GlobalUid;
            response.CommercialInformation = CommercialUnpacker.Unpack(token[8]);
            response.Restaurant = infoRsplitForSemi.Restaurant;
            response.PaymentTransactionInformation = infoRsplitForSemi.PaymentTransInfo;
            response.MultiMerchant = infoRsplitForSemi.MultiMerchant;
            response.SignatureInformation = infoRsplitForSemi.Signature;
            // The TOR group comes from token[10], and its reversal fields are patched afterwards.
            // Host credentials come from token[11].
            response.TorInformation = TorUnpacker.Unpack(token[10]);
            response.TorInformation.reversalStatus = infoRsplitForSemi.ReversalStatus;
            response.TorInformation.reverseAmount = infoRsplitForSemi.ReverseAmount;
            response.HostCredentialInformation = HostCredentialUnpacker.Unpack(token[11]);
            response.TaxDetails = TaxDetailUnpacker.UnpackArray(token[12]);
            // Host trace data combines the trace helper (ECR ID and host timestamp), the
            // additional information (host reference number) and the host helper (host trace
            // number).
            response.HostTraceInformation = new POSLinkSemiIntegration.Util.HostTraceResponse();
            response.HostTraceInformation.EcrTransactionId = traceInfo.HostTraceInformation.EcrTransactionId;
            response.HostTraceInformation.HostTimeStamp = traceInfo.HostTraceInformation.HostTimeStamp;
            response.HostTraceInformation.HostReferenceNumber = infoRsplitForSemi.HostReferenceNumber;
            response.HostTraceInformation.HostTraceNumber = hostInfo.HostTraceInformation.HostTraceNumber;
            response.TransactionBehavior = new POSLinkSemiIntegration.Util.TransactionBehaviorResponse();
            response.TransactionBehavior.PinStatusNumber = infoRsplitForSemi.PinStatusNumber;
            response.TransactionBehavior.UserLanguageStatus = infoRsplitForSemi.UserLanguageStatus;

            return response;
        }
    }
}
