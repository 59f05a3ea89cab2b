/*
 * Builds the delete-transaction request "B12" as ten FS-separated fields in fixed order, ending
 * with an optional GLOBALUID entry. The result is closed by ETX and turned into bytes by
 * Common.AddStxAndLrc.
 */
namespace POSLinkCommon.Batch
{
    class DeleteTransactionPacker
    {
        internal static byte[] Pack(POSLinkSemiIntegration.Batch.DeleteTransactionRequest request)
        {
            string requestMessage = "";

            requestMessage += ((char)Common.STX);

            requestMessage += "B12";
            requestMessage += ((char)Common.FS);
            requestMessage += "1.65";
            requestMessage += ((char)Common.FS);
            // Fields are positional, so every FS is written even when a value is empty; a null
            // property concatenates as nothing and leaves its slot blank.
            requestMessage += Common.ParseEdcTypeToString(request.EdcType);
            requestMessage += ((char)Common.FS);
            requestMessage += Common.ParseTransactionTypeToString(request.TransactionType);
            requestMessage += ((char)Common.FS);
            requestMessage += Common.ParseCardTypeToString(request.CardType);
            requestMessage += ((char)Common.FS);
            requestMessage += request.RecordNumber;
            requestMessage += ((char)Common.FS);
            requestMessage += request.OriginalReferenceNumber;
            requestMessage += ((char)Common.FS);
            requestMessage += request.AuthorizationCode;
            requestMessage += ((char)Common.FS);
            requestMessage += request.EcrReferenceNumber;
            requestMessage += ((char)Common.FS);
            requestMessage += MakeAdditionalInfo(request);

            requestMessage += ((char)Common.ETX);

            return Common.AddStxAndLrc(requestMessage);
        }

        /// <summary>
        /// Returns "GLOBALUID=" plus the id plus US when GlobalUid is non-empty, otherwise an empty
        /// string. For example, GlobalUid "123" gives GLOBALUID=123 followed by US before
        /// RemoveUslessSeparator runs.
        /// </summary>
        private static string MakeAdditionalInfo(POSLinkSemiIntegration.Batch.DeleteTransactionRequest request)
        {
            string additionInfo = "";

            if (!string.IsNullOrEmpty(request.GlobalUid))
            {
                additionInfo += "GLOBALUID=";
                additionInfo += request.GlobalUid;
                additionInfo += ((char)Common.US);
            }
            string uselessSeparator = "";
            uselessSeparator += ((char)Common.US);
            // The separator passed here is the same single US character appended after the
            // GLOBALUID entry.
            additionInfo = Common.RemoveUslessSeparator(additionInfo, uselessSeparator);

            return additionInfo;
        }
    }
}
