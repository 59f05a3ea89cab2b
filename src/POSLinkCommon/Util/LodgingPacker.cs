/*
 * Packs a Lodging request into ten U+001F-separated positions: room, folio, room rates, charge
 * type, no-show flag, check-in, check-out, special program code, departure adjusted amount and
 * lodging items. The two list positions are built by the helpers below, which join the output of
 * RoomRatePacker and LodgingItemPacker with "|". Fields within one element are separated by
 * commas, and elements are separated by pipes. Every position is written even when empty, so later
 * fields keep fixed positions until Common.RemoveUslessSeparator runs on the whole string.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class LodgingPacker
    {
        internal static string Pack(Lodging request)
        {
            string ret = "";
            if (request is null)
            {
                return ret;
            }

            ret += request.RoomNumber;
            ret += "\u001F";
            ret += request.FolioNumber;
            ret += "\u001F";
            ret += MakeRoomRates(request);
            ret += "\u001F";
            ret += Common.ParsePrimaryChargeTypeToString(request.ChargeType);
            ret += "\u001F";
            ret += Common.ParseLodgingNoShowFlagToString(request.NoShowFlag);
            ret += "\u001F";
            ret += request.CheckInDate;
            ret += "\u001F";
            ret += request.CheckOutDate;
            ret += "\u001F";
            ret += Common.ParseLodgingSpecialProgramCodeToString(request.SpecialProgramCode);
            ret += "\u001F";
            ret += request.DepartureAdjustedAmount;
            ret += "\u001F";
            ret += MakeLodgingItems(request);

            string strSeparator = "";
            strSeparator += "\u001F";

            return Common.RemoveUslessSeparator(ret, strSeparator);
        }

        private static string MakeRoomRates(Lodging request)
        {
            // A null or empty array gives an empty position rather than throwing. A null element
            // still gets its pipe: [r1, null, r2] packs as "r1||r2", because RoomRatePacker
            // returns "" for null.
            if (request.RoomRates == null || request.RoomRates.Length == 0)
            {
                return "";
            }

            string strRoomRates = "";

            for (int i = 0; i < request.RoomRates.Length; i++)
            {
                if (i != 0)
                {
                    strRoomRates += "|";
                }

                strRoomRates += RoomRatePacker.Pack(request.RoomRates[i]);
            }

            return strRoomRates;
        }

        private static string MakeLodgingItems(Lodging request)
        {
            if (request.LodgingItems == null || request.LodgingItems.Length == 0)
            {
                return "";
            }

            string strLodgingItem = "";

            for (int i = 0; i < request.LodgingItems.Length; i++)
            {
                if (i != 0)
                {
                    strLodgingItem += "|";
                }

                strLodgingItem += LodgingItemPacker.Pack(request.LodgingItems[i]);
            }

            return strLodgingItem;
        }
    }
}
