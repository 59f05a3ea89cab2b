/*
 * Decodes a local failed report response into a LocalFailedReportResponse. It holds the response
 * code and message, host and trace information from HostVisa1Unpacker and TraceVisa1Unpacker, the
 * EDC and transaction types, and the amount and account groups. No additional-information field is
 * merged here. Messages under five characters return null.
 */
using System;
using System.Text;
using POSLinkAdmin;
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Local failed report response unpacker class
    /// </summary>
    internal class LocalFailedReportUnpacker
    {
        internal static POSLinkSemiIntegration.Report.LocalFailedReportResponse Unpack(byte[] buffer)
        {
            POSLinkSemiIntegration.Report.LocalFailedReportResponse localFailedReportResponse = new POSLinkSemiIntegration.Report.LocalFailedReportResponse();

            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            // The reads reach token[9], which matches the 10 passed here. The host helper takes
            // token[4] and the trace helper takes the last field.
            string[] token = Common.FillStringArray(msg.Split('\u001C'), 10);

            // Each helper's Unpack call must run before its HostInformation or TraceInformation
            // property is read below.
            HostVisa1Unpacker hostInfo = new HostVisa1Unpacker();
            hostInfo.Unpack(token[4]);

            TraceVisa1Unpacker traceInfo = new TraceVisa1Unpacker();
            traceInfo.Unpack(token[9]);

            localFailedReportResponse.ResponseCode = token[2];
            localFailedReportResponse.ResponseMessage = token[3];
            localFailedReportResponse.HostInformation = hostInfo.HostInformation;
            localFailedReportResponse.EdcType = Common.ParseStringToEdcType(token[5]);
            localFailedReportResponse.TransactionType = Common.ParseStringToTransactionType(token[6]);
            localFailedReportResponse.AmountInformation = AmountUnpacker.Unpack(token[7]);
            localFailedReportResponse.AccountInformation = AccountUnpacker.Unpack(token[8]);
            localFailedReportResponse.TraceInformation = traceInfo.TraceInformation;

            return localFailedReportResponse;
        }
    }
}
