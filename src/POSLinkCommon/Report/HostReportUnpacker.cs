/*
 * Decodes a host report response into a HostReportResponse: response code and message, a line
 * number, the report lines, the report type and a timestamp. Messages under five characters give
 * null.
 */
using System;
using System.Text;
using POSLinkAdmin;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Host report response unpacker class
    /// </summary>
    internal class HostReportUnpacker
    {
        internal static POSLinkSemiIntegration.Report.HostReportResponse Unpack(byte[] buffer)
        {
            POSLinkSemiIntegration.Report.HostReportResponse hostReportResponse = new POSLinkSemiIntegration.Report.HostReportResponse();

            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            string[] token = Common.FillStringArray(msg.Split('\u001C'), 8);

            hostReportResponse.ResponseCode = token[2];
            hostReportResponse.ResponseMessage = token[3];
            hostReportResponse.LineNumber = token[4];
            hostReportResponse.LinesMessage = token[5].Split('\u001F');
            hostReportResponse.ReportType = token[6];
            hostReportResponse.TimeStamp = token[7];

            return hostReportResponse;
        }
    }
}
