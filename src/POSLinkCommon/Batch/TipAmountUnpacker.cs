/*
 * Splits one '='-separated tip-amount string into six positional values: credit, debit, gift,
 * loyalty, cash and QR code, in that order.
 */
using System;
using POSLinkSemiIntegration.Batch;

namespace POSLinkCommon.Batch
{
    static class TipAmountUnpacker
    {
        internal static TipAmount Unpack(string strTipAmount)
        {
            TipAmount temptipAmount = new TipAmount();
            // Indexes 0 to 5 are read below, hence the length of 6; a null input throws on Split.
            string[] tipPara = Common.FillStringArray(strTipAmount.Split('='), 6);
            temptipAmount.CreditTipAmount = tipPara[0];
            temptipAmount.DebitTipAmount = tipPara[1];
            temptipAmount.GiftTipAmount = tipPara[2];
            temptipAmount.LoyaltyTipAmount = tipPara[3];
            temptipAmount.CashTipAmount = tipPara[4];
            temptipAmount.QrCodeTipAmount = tipPara[5];
            return temptipAmount;
        }

    }

}
