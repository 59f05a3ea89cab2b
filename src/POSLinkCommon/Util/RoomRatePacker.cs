/*
 * Packs one room rate as stay duration, amount and tax joined by commas, then runs
 * Common.RemoveUslessSeparator on the result. A null rate gives "".
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class RoomRatePacker
    {
        internal static string Pack(RoomRate request)
        {
            string ret = "";
            if (request is null)
            {
                return ret;
            }

            ret += request.StayDuration;
            ret += ",";
            ret += request.RoomRateAmount;
            ret += ",";
            ret += request.RoomRateTax;

            return Common.RemoveUslessSeparator(ret, ",");
        }
    }
}
