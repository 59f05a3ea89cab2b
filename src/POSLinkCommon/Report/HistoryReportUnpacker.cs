/*
 * Decodes a history report response into a HistoryReportResponse. It holds the response code and
 * message, the EDC counts and amounts from their own unpackers, and the timestamp and batch
 * number. Messages under five characters return null.
 */
using System;
using System.Text;
using POSLinkAdmin;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  History report response unpacker class
    /// </summary>
    internal class HistoryReportUnpacker
    {
        internal static HistoryReportResponse Unpack(byte[] buffer)
        {
            HistoryReportResponse historyReportResponse = new HistoryReportResponse();
            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            // At exactly five characters, the trimmed message is empty and splits into one empty
            // token, so every field comes from the padding.
            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            // token[4] and token[5] are '='-lists handed to EdcTotalCountUnpacker and
            // EdcTotalAmountUnpacker. The reads reach token[7], which matches the 8 passed here.
            string[] token = Common.FillStringArray(msg.Split('\u001C'), 8);

            historyReportResponse.ResponseCode = token[2];
            historyReportResponse.ResponseMessage = token[3];
            historyReportResponse.EdcTotalCount = EdcTotalCountUnpacker.Unpack(token[4]);
            historyReportResponse.EdcTotalAmount = EdcTotalAmountUnpacker.Unpack(token[5]);
            historyReportResponse.TimeStamp = token[6];
            historyReportResponse.BatchNumber = token[7];

            return historyReportResponse;
        }
    }
}
