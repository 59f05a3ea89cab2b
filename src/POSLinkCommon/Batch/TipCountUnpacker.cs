/*
 * Splits one '='-separated tip-count string into six positional values: credit, debit, gift,
 * loyalty, cash and QR code, in that order.
 */
using System;
using POSLinkSemiIntegration.Batch;

namespace POSLinkCommon.Batch
{
    static class TipCountUnpacker
    {
        internal static TipCount Unpack(string strTipCount)
        {
            TipCount tempTipCount = new TipCount();
            // Indexes 0 to 5 are read below, hence the length of 6; a null input throws on Split.
            string[] tipPara = Common.FillStringArray(strTipCount.Split('='), 6);
            tempTipCount.CreditTipCount = tipPara[0];
            tempTipCount.DebitTipCount = tipPara[1];
            tempTipCount.GiftTipCount = tipPara[2];
            tempTipCount.LoyaltyTipCount = tipPara[3];
            tempTipCount.CashTipCount = tipPara[4];
            tempTipCount.QrCodeTipCount = tipPara[5];
            return tempTipCount;
        }

    }
}
