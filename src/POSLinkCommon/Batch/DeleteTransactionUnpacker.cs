/*
 * Maps a delete-transaction reply to a DeleteTransactionResponse, or returns null when the decoded
 * text is under five characters.
 */
using System;
using System.Text;
using POSLinkSemiIntegration.Batch;

namespace POSLinkCommon.Batch
{
    class DeleteTransactionUnpacker
    {
        internal static DeleteTransactionResponse Unpack(byte[] buffer)
        {
            DeleteTransactionResponse response = new DeleteTransactionResponse();
            string dataString = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (dataString.Length < 5)
            {
                return null;
            }
            dataString = dataString.Substring(3, dataString.Length - 5);
            // Once the head and tail are cut off, only indexes 2 to 4 are read, so five entries
            // are requested; field 4 carries TOR data for TorUnpacker.
            string[] tempArray = Common.FillStringArray(dataString.Split((char)Common.FS), 5);

            response.ResponseCode = tempArray[2];
            response.ResponseMessage = tempArray[3];
            response.TorInformation = POSLinkCommon.Util.TorUnpacker.Unpack(tempArray[4]);

            return response;
        }
    }
}
