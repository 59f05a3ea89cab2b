/*
 * Builds the batch-clear request: STX, command "B04", the fixed "1.65" field and the request's EDC
 * type, joined by FS and closed by ETX, then turned into bytes by Common.AddStxAndLrc.
 */
namespace POSLinkCommon.Batch
{
    class BatchClearPacker
    {
        internal static byte[] Pack(POSLinkSemiIntegration.Batch.BatchClearRequest request)
        {
            string requestMessage = "";

            requestMessage += ((char)Common.STX);

            requestMessage += "B04";
            requestMessage += ((char)Common.FS);
            requestMessage += "1.65";
            requestMessage += ((char)Common.FS);
            requestMessage += Common.ParseEdcTypeToString(request.EdcType);

            requestMessage += ((char)Common.ETX);

            return Common.AddStxAndLrc(requestMessage);
        }
    }
}
