using System;
using System.Text;
using POSLinkAdmin;
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Local detail report response unpacker class
    /// </summary>
    internal class LocalDetailReportUnpacker
    {
        internal static POSLinkSemiIntegration.Report.LocalDetailReportResponse Unpack(byte[] buffer)
        {
            POSLinkSemiIntegration.Report.LocalDetailReportResponse response = new POSLinkSemiIntegration.Report.LocalDetailReportResponse();
            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            // The reads reach token[20], which matches the 21 passed here.
            string[] token = Common.FillStringArray(msg.Split('\u001C'), 21);

            // All three helpers are filled before any assignment below, because the later lines
            // read their properties.
            HostVisa1Unpacker hostInfo = new HostVisa1Unpacker();
            hostInfo.Unpack(token[6]);

            TraceVisa1Unpacker traceInfo = new TraceVisa1Unpacker();
            traceInfo.Unpack(token[12]);

            AdditionalInfoRspSplitForSemi infoRsplitForSemi = new AdditionalInfoRspSplitForSemi();
            infoRsplitForSemi.Unpack(token[16]);

            response.ResponseCode = token[2];
            response.ResponseMessage = token[3];
            response.TotalRecord = token[4];
            response.RecordNumber = token[5];
            // The patch lines write into the objects the helpers returned, so each group must be
            // assigned before its fields are overwritten. A patch moved above its assignment would
            // change the old object, and the assignment would then replace it.
            response.HostInformation = hostInfo.HostInformation;
            response.HostInformation.HostEchoData = infoRsplitForSemi.HostEchoData;
            response.HostInformation.AdditionalResponseData = infoRsplitForSemi.AdditionalResponseData;
            response.EdcType = Common.ParseStringToEdcType(token[7]);
            response.TransactionType = Common.ParseStringToTransactionType(token[8]);
            response.OriginalTransactionType = Common.ParseStringToTransactionType(token[9]);
            // DiscountAmount comes from the additional information and overrides what
            // AmountUnpacker left there from token[10].
            response.AmountInformation = AmountUnpacker.Unpack(token[10]);
            response.AmountInformation.DiscountAmount = infoRsplitForSemi.DiscountAmount;
            response.AccountInformation = AccountUnpacker.Unpack(token[11]);
            response.AccountInformation.CardBin = infoRsplitForSemi.Account.CardBin;
            response.AccountInformation.UpdatedCardBin = infoRsplitForSemi.Account.UpdatedCardBin;
            response.AccountInformation.ProgramType = infoRsplitForSemi.Account.ProgramType;
            response.AccountInformation.HostProgramType = infoRsplitForSemi.Account.HostProgramType;
            response.TraceInformation = traceInfo.TraceInformation;
            response.TraceInformation.Sn = infoRsplitForSemi.Sn;
            response.TraceInformation.SettlementDate = infoRsplitForSemi.SettlementDate;
            response.TraceInformation.GlobalUid = infoRsplitForSemi.GlobalUid;
            response.CashierInformation = CashierUnpacker.Unpack(token[13]);
            response.CommercialInformation = CommercialUnpacker.Unpack(token[14]);
            response.TorInformation = TorUnpacker.Unpack(token[17]);
            // The reversal status and reverse amount are patched from the additional information
            // after TorUnpacker has built the group from token[17].
            response.TorInformation.reversalStatus = infoRsplitForSemi.ReversalStatus;
            response.TorInformation.reverseAmount = infoRsplitForSemi.ReverseAmount;
            response.PayloadData = token[18];
            response.QuasiCashPurchaseInformation = QuasiCashPurchaseInformationUnpacker.Unpack(token[19]);
            response.DynamicCurrencyConversion = DynamicCurrencyConversionUnpacker.Unpack(token[20]);
            response.Restaurant = infoRsplitForSemi.Restaurant;
            response.ReportTransactionInformation = infoRsplitForSemi.ReportTransInfo;
            response.CardInformation = infoRsplitForSemi.CardInfo;
            response.MultiMerchant = infoRsplitForSemi.MultiMerchant;
            response.ReportEmvTag = infoRsplitForSemi.ReportEmvTag;
            response.FleetCard = infoRsplitForSemi.FleetCard;
            // Host trace data comes from three places: the ECR transaction ID and host timestamp
            // from the trace helper, the host reference number from the additional information,
            // and the host trace number from the host helper.
            response.HostTraceInformation = new POSLinkSemiIntegration.Util.HostTraceResponse();
            response.HostTraceInformation.EcrTransactionId = traceInfo.HostTraceInformation.EcrTransactionId;
            response.HostTraceInformation.HostTimeStamp = traceInfo.HostTraceInformation.HostTimeStamp;
            response.HostTraceInformation.HostReferenceNumber = infoRsplitForSemi.HostReferenceNumber;
            response.HostTraceInformation.HostTraceNumber = hostInfo.HostTraceInformation.HostTraceNumber;
            // The transaction behavior and FPS groups have no positional field; all of their
            // values come from the additional information.
            response.TransactionBehavior = new POSLinkSemiIntegration.Util.TransactionBehaviorResponse();
            response.TransactionBehavior.PinStatusNumber = infoRsplitForSemi.PinStatusNumber;
            response.TransactionBehavior.UserLanguageStatus = infoRsplitForSemi.UserLanguageStatus;
            response.FpsInformation = new POSLinkSemiIntegration.Util.FpsResponse();
            response.FpsInformation.Fps = infoRsplitForSemi.Fps;
            response.FpsInformation.FpsSignature = infoRsplitForSemi.FpsSignature;
            response.FpsInformation.FpsReceipt = infoRsplitForSemi.FpsReceipt;

            return response;
        }
    }
}
