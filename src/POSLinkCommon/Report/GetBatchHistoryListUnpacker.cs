/*
 * Decodes a batch history list response and fills a GetBatchHistoryListResponse with the response
 * code, the message and the list that BatchHistoryUnpacker.UnpackArray parses from token[4]. Input
 * shorter than five characters gives null.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using POSLinkAdmin;
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description : get batch history list response unpacker class
    /// </summary>
    internal class GetBatchHistoryListUnpacker
    {
        internal static GetBatchHistoryListResponse Unpack(byte[] buffer)
        {
            GetBatchHistoryListResponse response = new GetBatchHistoryListResponse();
            string msg = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);

            // Five is the minimum because the next step drops three leading and two trailing
            // characters. With four characters, the Substring length would be -1 and the call
            // would throw.
            if (msg.Length < 5)
                return null;

            // fixed field(3) 제외
            msg = msg.Substring(3, msg.Length - 5);

            string[] token = Common.FillStringArray(msg.Split('\u001C'), 5);

            response.ResponseCode = token[2];
            response.ResponseMessage = token[3];
            response.BatchHistoryList = BatchHistoryUnpacker.UnpackArray(token[4]);

            return response;
        }
    }
}
