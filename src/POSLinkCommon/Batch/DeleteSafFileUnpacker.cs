/*
 * Maps a delete-SAF-file reply to a DeleteSafFileResponse, returning null for replies shorter than
 * five characters.
 */
using System;
using System.Text;
using POSLinkSemiIntegration.Batch;

namespace POSLinkCommon.Batch
{
    class DeleteSafFileUnpacker
    {
        internal static DeleteSafFileResponse Unpack(byte[] buffer)
        {
            DeleteSafFileResponse response = new DeleteSafFileResponse();
            string dataString = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (dataString.Length < 5)
            {
                return null;
            }
            dataString = dataString.Substring(3, dataString.Length - 5);
            // After the three-character head and two-character tail are cut, fields are
            // positional: 2 is the code, 3 the message, 4 the deleted count as text and 5 TOR
            // data, so six entries are requested.
            string[] tempArray = Common.FillStringArray(dataString.Split((char)Common.FS), 6);

            response.ResponseCode = tempArray[2];
            response.ResponseMessage = tempArray[3];
            response.SafDeletedCount = tempArray[4];
            response.TorInformation = POSLinkCommon.Util.TorUnpacker.Unpack(tempArray[5]);
            
            return response;
        }
    }
}
