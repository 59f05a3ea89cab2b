/*
 * Packs a MotoECommerceRequest as six U+001F-separated positions: mode, transaction type, secure
 * type, order number, installments and current installment. Empty fields still occupy their slot
 * until Common.RemoveUslessSeparator runs, and a null request gives an empty string.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class MotoECommercePacker
    {
        internal static string Pack(MotoECommerceRequest request)
        {
            string ret = "";
            if (request is null)
            {
                return ret;
            }
            ret += Common.ParseMotoECommerceModeToString(request.Mode);
            ret += "\u001F";
            ret += Common.ParseMotoECommerceTransactionTypeToString(request.TransactionType);
            ret += "\u001F";
            ret += Common.ParseMotoECommerceSecureTypeToString(request.SecureType);
            ret += "\u001F";
            ret += request.OrderNumber;
            ret += "\u001F";
            ret += request.Installments;
            ret += "\u001F";
            ret += request.CurrentInstallment;

            string strSeparator = "";
            strSeparator += "\u001F";

            return Common.RemoveUslessSeparator(ret, strSeparator);
        }
    }
}
