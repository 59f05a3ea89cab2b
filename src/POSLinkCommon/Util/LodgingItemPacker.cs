/*
 * Packs one lodging item as its item type text, amount and code joined by commas, then passes the
 * result through Common.RemoveUslessSeparator with the comma. A null item gives an empty string.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class LodgingItemPacker
    {
        internal static string Pack(LodgingItem request)
        {
            string ret = "";
            if (request is null)
            {
                return ret;
            }

            ret += Common.ParseAdditionalChargeItemTypeToString(request.ItemType);
            ret += ",";
            ret += request.ItemAmount;
            ret += ",";
            ret += request.ItemCode;

            return Common.RemoveUslessSeparator(ret, ",");
        }
    }
}
