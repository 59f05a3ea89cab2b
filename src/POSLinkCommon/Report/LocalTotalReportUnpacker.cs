/*
 * Decodes a local total report response into a LocalTotalReportResponse. Totals are parsed unless
 * both the requested and the returned EDC type are regular. Messages under five characters return
 * null.
 */
using System;
using System.Text;
using POSLinkAdmin;
using POSLinkAdmin.Const;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Local total report response unpacker class
    /// </summary>
    internal class LocalTotalReportUnpacker
    {
        /// <summary>
        /// edcType is the type the caller asked for. TotalsUnpacker receives it together with the
        /// type parsed from the response.
        /// </summary>
        internal static LocalTotalReportResponse Unpack(byte[] buffer, EdcType edcType)
        {
            LocalTotalReportResponse localTotalReportResponse = new LocalTotalReportResponse();
            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            string[] token = Common.FillStringArray(msg.Split('\u001C'), 7);

            localTotalReportResponse.ResponseCode = token[2];
            localTotalReportResponse.ResponseMessage = token[3];
            localTotalReportResponse.EdcType = Common.ParseStringToEdcType(token[4]);

            // The method returns here only when both types are REGULAR_EDC, which leaves Totals
            // and TransactionTotals unassigned. If either side differs, for example a REGULAR_EDC
            // request answered with another type, token[5] and token[6] are parsed.
            if (localTotalReportResponse.EdcType == EdcType.REGULAR_EDC && edcType == EdcType.REGULAR_EDC)
                return localTotalReportResponse;

            localTotalReportResponse.Totals = TotalsUnpacker.Unpack(localTotalReportResponse.EdcType, token[5], edcType);
            localTotalReportResponse.TransactionTotals = token[6];

            return localTotalReportResponse;
        }
    }
}
