/*
 * Packs one extra-charge item as its converted type, a comma and its amount, such as T,25 for an
 * amount of 25, where T is the converted type. A null item gives an empty string.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class ExtraChargeItemPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.ExtraChargeItem request)
        {
            if (request == null)
            {
                return "";
            }

            return "" +
                   Common.ParseExtraChargeItemTypeToString(request.ItemType) + "," + /*charge type*/
                   request.ExtraChargeAmount + /*extra charge amount */
                   "";
        }
    }
}
