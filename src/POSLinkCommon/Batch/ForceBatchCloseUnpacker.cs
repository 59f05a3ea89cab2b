/*
 * Decodes a force-batch-close reply into a ForceBatchCloseResponse. The ISO-8859-1 text is trimmed
 * and split on FS into twelve positional fields. Host data (field 4) and additional info (field
 * 10) go through their Util unpackers, and the rest is copied as strings. Replies under five
 * characters give null.
 */
using System;
using System.Text;
using POSLinkSemiIntegration.Batch;
using POSLinkCommon.Util;

namespace POSLinkCommon.Batch
{
    class ForceBatchCloseUnpacker
    {
        internal static ForceBatchCloseResponse Unpack(byte[] buffer)
        {
            ForceBatchCloseResponse response = new ForceBatchCloseResponse();
            string dataString = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (dataString.Length < 5)
            {
                return null;
            }
            dataString = dataString.Substring(3, dataString.Length - 5);
            string[] tempArray = Common.FillStringArray(dataString.Split((char)Common.FS), 12);
            //host information
            POSLinkCommon.Util.HostVisa1Unpacker hostVisa1 = new HostVisa1Unpacker();
            hostVisa1.Unpack(tempArray[4]);
            //Additional info
            POSLinkCommon.Util.AdditionalInfoRspSplitForSemi expand = new AdditionalInfoRspSplitForSemi();
            // Parsed before the assignments because its failure counts and reversal values are
            // copied into several properties.
            expand.Unpack(tempArray[10]);

            response.ResponseCode = tempArray[2];
            response.ResponseMessage = tempArray[3];
            response.HostInformation = hostVisa1.HostInformation;
            response.LineNumber = tempArray[5];
            response.LinesMessage = tempArray[6];
            response.TimeStamp = tempArray[7];
            response.Tid = tempArray[8];
            response.Mid = tempArray[9];
            response.FailedTransactionNumber = expand.FailedTransNumber;
            response.FailedCount = expand.FailedCount;
            response.SafFailedCount = expand.SafFailedCount;
            response.SafFailedTotal = expand.SafFailedTotal;

            response.TorInformation = POSLinkCommon.Util.TorUnpacker.Unpack(tempArray[11]);
            // Must come after the TOR assignment: it overwrites the reversal status and amount on
            // that object with values taken from field 10.
            response.TorInformation.reversalStatus = expand.ReversalStatus;
            response.TorInformation.reverseAmount = expand.ReverseAmount;

            return response;
        }
    }
}
