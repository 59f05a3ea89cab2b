/*
 * Splits one '='-separated total-amount string into per-card amounts. Values 0 to 5 go to credit,
 * debit, EBT, gift, loyalty and cash, and value 7 goes to QR code.
 */
using System;
using POSLinkSemiIntegration.Batch;

namespace POSLinkCommon.Batch
{
    static class TotalAmountUnpacker
    {
        internal static TotalAmount Unpack(string strTotalAmount)
        {
            TotalAmount tempTotalAmount = new TotalAmount();
            // Eight entries are requested because index 7 is read; index 6 is not mapped to any
            // property.
            string[] totalAmountPara = Common.FillStringArray(strTotalAmount.Split('='), 8);
            tempTotalAmount.CreditAmount = totalAmountPara[0];
            tempTotalAmount.DebitAmount = totalAmountPara[1];
            tempTotalAmount.EbtAmount = totalAmountPara[2];
            tempTotalAmount.GiftAmount = totalAmountPara[3];
            tempTotalAmount.LoyaltyAmount = totalAmountPara[4];
            tempTotalAmount.CashAmount = totalAmountPara[5];
            tempTotalAmount.QrCodeAmount = totalAmountPara[7];
            return tempTotalAmount;
        }

    }
}
