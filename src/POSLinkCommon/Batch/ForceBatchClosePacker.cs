/*
 * Builds the force-batch-close request "B02" from the fixed "1.65" field and the request's time
 * stamp, FS-separated and closed by ETX; no additional-info field follows the time stamp.
 */
namespace POSLinkCommon.Batch
{
    class ForceBatchClosePacker
    {
        internal static byte[] Pack(POSLinkSemiIntegration.Batch.ForceBatchCloseRequest request)
        {
            string requestMessage = "";

            requestMessage += ((char)Common.STX);

            requestMessage += "B02";
            requestMessage += ((char)Common.FS);
            requestMessage += "1.65";
            requestMessage += ((char)Common.FS);
            requestMessage += request.TimeStamp;
            
            requestMessage += ((char)Common.ETX);

            return Common.AddStxAndLrc(requestMessage);
        }
    }
}
