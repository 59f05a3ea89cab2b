/*
 * Splits one '='-separated total-count string into per-card counts. Values 0 to 5 go to credit,
 * debit, EBT, gift, loyalty and cash, and value 7 goes to QR code.
 */
using System;
using POSLinkSemiIntegration.Batch;

namespace POSLinkCommon.Batch
{
    static class TotalCountUnpacker
    {
        internal static TotalCount Unpack(string strTotalCount)
        {
            TotalCount tempTotalCount = new TotalCount();
            // Eight entries are requested because index 7 is read; index 6 is not mapped to any
            // property.
            string[] totalCountPara = Common.FillStringArray(strTotalCount.Split('='), 8);
            tempTotalCount.CreditCount = totalCountPara[0];
            tempTotalCount.DebitCount = totalCountPara[1];
            tempTotalCount.EbtCount = totalCountPara[2];
            tempTotalCount.GiftCount = totalCountPara[3];
            tempTotalCount.LoyaltyCount = totalCountPara[4];
            tempTotalCount.CashCount = totalCountPara[5];
            tempTotalCount.QrCodeCount = totalCountPara[7];
            return tempTotalCount;
        }
    }
}
