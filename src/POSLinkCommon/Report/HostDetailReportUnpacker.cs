using System;
using System.Text;
using POSLinkAdmin;
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Host detail response unpacker class
    /// </summary>
    internal class HostDetailReportUnpacker
    {
        internal static POSLinkSemiIntegration.Report.HostDetailReportResponse Unpack(byte[] buffer)
        {
            POSLinkSemiIntegration.Report.HostDetailReportResponse response = new POSLinkSemiIntegration.Report.HostDetailReportResponse();

            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            // The reads reach token[17], which matches the 18 passed here. Adding a trailing field
            // means raising both.
            string[] token = Common.FillStringArray(msg.Split('\u001C'), 18);

            // The parsed values are read from the helper's properties after Unpack, so each
            // helper's Unpack call must come before the assignments that use it.
            HostVisa1Unpacker hostInfo = new HostVisa1Unpacker();
            hostInfo.Unpack(token[4]);

            TraceVisa1Unpacker traceInfo = new TraceVisa1Unpacker();
            traceInfo.Unpack(token[10]);

            response.ResponseCode = token[2];
            response.ResponseMessage = token[3];
            response.HostInformation = hostInfo.HostInformation;
            response.EdcType = Common.ParseStringToEdcType(token[5]);
            response.TransactionType = Common.ParseStringToTransactionType(token[6]);
            response.OriginalTransactionType = Common.ParseStringToTransactionType(token[7]);
            response.AmountInformation = AmountUnpacker.Unpack(token[8]);
            response.AccountInformation = AccountUnpacker.Unpack(token[9]);
            response.TraceInformation = traceInfo.TraceInformation;
            response.CashierInformation = CashierUnpacker.Unpack(token[11]);
            response.CommercialInformation = CommercialUnpacker.Unpack(token[12]);
            response.TorInformation = TorUnpacker.Unpack(token[15]);
            response.AvsInformation = AvsUnpacker.Unpack(token[16]);
            response.MotoECommerceInformation = MotoECommerceUnpacker.Unpack(token[17]);

            return response;
        }
    }
}
