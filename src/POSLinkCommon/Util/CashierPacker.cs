/*
 * Packs the clerk ID and shift ID into two slots joined by Common.ArrayPlaceSeparator and passes
 * the result through Common.RemoveUslessSeparator. A null request gives an empty string.
 */
namespace POSLinkCommon.Util
{
    internal class CashierPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.CashierRequest request)
        {
            if (request == null)
            {
                return "";
            }

            string strTmp = "";

            //0	// ClerkId
            string temp = "";
            temp += request.ClerkId;
            temp += Common.ArrayPlaceSeparator;

            //1	// ShiftId
            temp += request.ShiftId;

            string temp2 = "";
            temp2 += Common.ArrayPlaceSeparator;
            strTmp = Common.RemoveUslessSeparator(temp, temp2);
            return strTmp;
        }
    }
}
