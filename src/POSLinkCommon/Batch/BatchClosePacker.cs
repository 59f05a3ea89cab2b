/*
 * Builds the batch-close request "B00" from the fixed "1.65" field, the request's time stamp and
 * an additional-info field. These are FS-separated, closed by ETX and turned into bytes by
 * Common.AddStxAndLrc.
 */
using POSLinkSemiIntegration.Batch;


namespace POSLinkCommon.Batch
{
    class BatchClosePacker
    {
        internal static byte[] Pack(BatchCloseRequest request)
        {
            string requestMessage = "";

            requestMessage += ((char)Common.STX);

            requestMessage += "B00";
            requestMessage += ((char)Common.FS);
            requestMessage += "1.65";
            requestMessage += ((char)Common.FS);
            requestMessage += request.TimeStamp;
            requestMessage += ((char)Common.FS);
            requestMessage += MakeAdditionalInfo(request);

            requestMessage += ((char)Common.ETX);

            return Common.AddStxAndLrc(requestMessage);
        }

        /// <summary>
        /// Collects optional key entries, each followed by US. With no MultiMerchant the field
        /// stays empty, but the FS before it is still sent.
        /// </summary>
        private static string MakeAdditionalInfo(BatchCloseRequest request)
        {
            string additionInfo = "";
            if (request.MultiMerchant != null)
            {
                additionInfo += Util.MultiMerchantPacker.Pack(request.MultiMerchant);
                additionInfo += ((char)Common.US);
            }            
            string uselessSeparator = "";
            uselessSeparator += ((char)Common.US);
            // The separator handed over is the same US appended after each entry.
            additionInfo = Common.RemoveUslessSeparator(additionInfo, uselessSeparator);

            return additionInfo;
        }

        
    }
}
