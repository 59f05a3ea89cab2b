/*
 * Splits the '='-separated EDC amount field of a history report into credit, debit, EBT, gift,
 * loyalty and cash amounts by position, and keeps them as strings.
 */
using System;
using POSLinkAdmin;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Report
{
    /// <summary>
    /// Description :  Edc total amount response unpacker class
    /// </summary>
    internal class EdcTotalAmountUnpacker
    {
        internal static EdcTotalAmount Unpack(string edcTotalAmount)
        {
            EdcTotalAmount amount = new EdcTotalAmount();

            // For "100=20=0", credit is "100", debit "20" and EBT "0". The six reads use indices 0
            // to 5.
            string[] token = Common.FillStringArray(edcTotalAmount.Split('='), 7);

            int i = 0;

            amount.CreditAmount = token[i++];
            amount.DebitAmount = token[i++];
            amount.EbtAmount = token[i++];
            amount.GiftAmount = token[i++];
            amount.LoyaltyAmount = token[i++];
            amount.CashAmount = token[i];

            return amount;
        }
    }
}
