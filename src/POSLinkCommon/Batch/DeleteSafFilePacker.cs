/*
 * Builds the delete-SAF-file request "B10" from the fixed "1.65" field and the request's SAF
 * indicator as text. These are FS-separated, closed by ETX and turned into bytes by
 * Common.AddStxAndLrc.
 */
namespace POSLinkCommon.Batch
{
    class DeleteSafFilePacker
    {
        internal static byte[] Pack(POSLinkSemiIntegration.Batch.DeleteSafFileRequest request)
        {
            string requestMessage = "";

            requestMessage += ((char)Common.STX);

            requestMessage += "B10";
            requestMessage += ((char)Common.FS);
            requestMessage += "1.65";
            requestMessage += ((char)Common.FS);
            requestMessage += Common.ParseSafIndicatorToString(request.SafIndicator);

            requestMessage += ((char)Common.ETX);

            return Common.AddStxAndLrc(requestMessage);
        }
    }
}
