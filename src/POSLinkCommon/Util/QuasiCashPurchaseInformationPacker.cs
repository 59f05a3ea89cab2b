/*
 * Packs a quasi-cash purchase request as the text form of its PurchaseType alone, or as an empty
 * string when the request is null.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class QuasiCashPurchaseInformationPacker
    {
        internal static string Pack(QuasiCashPurchaseInformationRequest request)
        {
            string ret = "";

            if (request is null)
            {
                return ret;
            }

            ret += Common.ParsePurchaseTypeToString(request.PurchaseType);

            return ret;
        }
    }
}
