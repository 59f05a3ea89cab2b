/*
 * Splits the '='-separated EDC count field of a history report into credit, debit, EBT, gift,
 * loyalty and cash counts by position, and keeps them as strings.
 */
using System;
using POSLinkAdmin;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Edc total count response unpacker class
    /// </summary>
    internal class EdcTotalCountUnpacker
    {
        internal static EdcTotalCount Unpack(string edcTotalCount)
        {
            EdcTotalCount count = new EdcTotalCount();

            // The order is the same as in EdcTotalAmountUnpacker, so index 0 is credit in both.
            // For "4=2", the credit count is "4" and the debit count is "2".
            string[] token = Common.FillStringArray(edcTotalCount.Split('='), 7);

            int i = 0;

            count.CreditCount = token[i++];
            count.DebitCount = token[i++];
            count.EbtCount = token[i++];
            count.GiftCount = token[i++];
            count.LoyaltyCount = token[i++];
            count.CashCount = token[i];

            return count;
        }
    }
}
