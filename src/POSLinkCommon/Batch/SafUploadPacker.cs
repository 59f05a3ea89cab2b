/*
 * Builds the SAF-upload request "B08" from the fixed "1.65" field and the request's SAF indicator
 * as text. These are FS-separated, closed by ETX and turned into bytes by Common.AddStxAndLrc.
 */
namespace POSLinkCommon.Batch
{
    class SafUploadPacker
    {
        internal static byte[] Pack(POSLinkSemiIntegration.Batch.SafUploadRequest request)
        {
            string requestMessage = "";

            requestMessage += ((char)Common.STX);

            requestMessage += "B08";
            requestMessage += ((char)Common.FS);
            requestMessage += "1.65";
            requestMessage += ((char)Common.FS);
            requestMessage += Common.ParseSafIndicatorToString(request.SafIndicator);

            requestMessage += ((char)Common.ETX);

            return Common.AddStxAndLrc(requestMessage);
        }
    }
}
