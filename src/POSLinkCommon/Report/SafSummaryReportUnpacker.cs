/*
 * Decodes a SAF summary report response into a SafSummaryReportResponse: the response code and
 * message, plus per-card-brand counts and amounts. Each of these is an '='-list handed to
 * CardTotalCountUnpacker or CardTotalAmountUnpacker. Messages under five characters return null.
 */
using System;
using System.Text;
using POSLinkAdmin;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Saf summary response unpacker class
    /// </summary>
    internal class SafSummaryReportUnpacker
    {
        internal static SafSummaryReportResponse Unpack(byte[] buffer)
        {
            SafSummaryReportResponse safSummaryReportResponse = new SafSummaryReportResponse();

            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            // token[4] holds the counts and token[5] the amounts. The reads stop at token[5],
            // which matches the 6 passed here.
            string[] token = Common.FillStringArray(msg.Split('\u001C'), 6);

            safSummaryReportResponse.ResponseCode = token[2];
            safSummaryReportResponse.ResponseMessage = token[3];
            safSummaryReportResponse.CardTotalCount = CardTotalCountUnpacker.Unpack(token[4]);
            safSummaryReportResponse.CardTotalAmount = CardTotalAmountUnpacker.Unpack(token[5]);

            return safSummaryReportResponse;
        }
    }
}
