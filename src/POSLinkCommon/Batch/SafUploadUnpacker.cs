/*
 * Maps a SAF-upload reply to a SafUploadResponse, returning null when the decoded text is under
 * five characters.
 */
using System;
using System.Text;
using POSLinkSemiIntegration.Batch;

namespace POSLinkCommon.Batch
{
    class SafUploadUnpacker
    {
        internal static SafUploadResponse Unpack(byte[] buffer)
        {
            SafUploadResponse response = new SafUploadResponse();
            string dataString = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (dataString.Length < 5)
            {
                return null;
            }
            // Cuts three characters off the front and two off the end before splitting on FS.
            dataString = dataString.Substring(3, dataString.Length - 5);
            // Fields 4 to 10 hold SAF totals, time stamp, and uploaded and failed figures, copied
            // as raw strings with no parsing. Field 11 is TOR data, hence twelve entries.
            string[] tempArray = Common.FillStringArray(dataString.Split((char)Common.FS), 12);

            response.ResponseCode = tempArray[2];
            response.ResponseMessage = tempArray[3];
            response.SafTotalCount = tempArray[4];
            response.SafTotalAmount = tempArray[5];
            response.TimeStamp = tempArray[6];
            response.SafUploadedCount = tempArray[7];
            response.SafUploadedAmount = tempArray[8];
            response.SafFailedCount = tempArray[9];
            response.SafFailedTotal = tempArray[10];
            response.TorInformation = POSLinkCommon.Util.TorUnpacker.Unpack(tempArray[11]);
            
            return response;
        }
    }
}
