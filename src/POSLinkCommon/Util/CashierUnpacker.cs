/*
 * Reads a 0x1F-separated cashier string into a CashierResponse, taking ClerkId from the first slot
 * and ShiftId from the second.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class CashierUnpacker
    {
        internal static CashierResponse Unpack(string strCashierInfo)
        {
            const char separator = (char)0x1F;
            const int maxArrayLength = 4;

            CashierResponse cashierResponse = new CashierResponse();
            string[] strArrayCashierInfo = Common.FillStringArray(strCashierInfo.Split(separator), maxArrayLength);

            cashierResponse.ClerkId = strArrayCashierInfo[0];
            cashierResponse.ShiftId = strArrayCashierInfo[1];

            return cashierResponse;
        }
    }

}
