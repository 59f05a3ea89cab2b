/*
 * Turns a raw batch-clear reply into a BatchClearResponse by reading FS-separated fields at fixed
 * positions. It returns null when the decoded text is shorter than five characters.
 */
using System;
using System.Text;
using POSLinkSemiIntegration.Batch;

namespace POSLinkCommon.Batch
{
    class BatchClearUnpacker
    {
        internal static BatchClearResponse Unpack(byte[] buffer)
        {
            BatchClearResponse response = new BatchClearResponse();
            string dataString = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (dataString.Length < 5)
            {
                return null;
            }
            // Drops three leading and two trailing characters; a 10-character reply keeps
            // characters 3 through 7.
            dataString = dataString.Substring(3, dataString.Length - 5);
            string[] tempArray = Common.FillStringArray(dataString.Split((char)Common.FS), 6);

            response.ResponseCode = tempArray[2];
            response.ResponseMessage = tempArray[3];
            response.TorInformation = POSLinkCommon.Util.TorUnpacker.Unpack(tempArray[5]);

            return response;
        }
    }
}
