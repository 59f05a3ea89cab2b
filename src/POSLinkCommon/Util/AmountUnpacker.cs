/*
 * Turns a 0x1F-separated amount string into an AmountResponse by position. Its fifteen slots cover
 * approved, due, tip, cash-back, fee, tax, balance and remaining amounts, all copied as strings
 * with no numeric parsing.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class AmountUnpacker
    {
        internal static AmountResponse Unpack(string strAmountInfo)
        {
            const char separator = (char)0x1F;
            const int maxArrayLength = 15;

            AmountResponse amountResponse = new AmountResponse();
            // The lines below read slots 0 through 14 directly, so they depend on FillStringArray
            // returning at least fifteen entries even when the input has fewer parts.
            string[] strArrayAmountInfo = Common.FillStringArray(strAmountInfo.Split(separator), maxArrayLength);

            amountResponse.ApprovedAmount = strArrayAmountInfo[0];
            amountResponse.AmountDue = strArrayAmountInfo[1];
            amountResponse.TipAmount = strArrayAmountInfo[2];
            amountResponse.CashBackAmount = strArrayAmountInfo[3];
            amountResponse.MerchantFee = strArrayAmountInfo[4];
            amountResponse.TaxAmount = strArrayAmountInfo[5];
            amountResponse.Balance1 = strArrayAmountInfo[6];
            amountResponse.Balance2 = strArrayAmountInfo[7];
            amountResponse.ServiceFee = strArrayAmountInfo[8];
            amountResponse.TransactionRemainingAmount = strArrayAmountInfo[9];
            amountResponse.ApprovedTipAmount = strArrayAmountInfo[10];
            amountResponse.ApprovedCashBackAmount = strArrayAmountInfo[11];
            amountResponse.ApprovedMerchantFee = strArrayAmountInfo[12];
            amountResponse.ApprovedTaxAmount = strArrayAmountInfo[13];
            amountResponse.Balance3 = strArrayAmountInfo[14];

            return amountResponse;
        }
    }
}
