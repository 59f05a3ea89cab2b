/*
 * Packs table, guest and ticket numbers as TABLE=, GUEST= and TICKET= pairs joined by U+001F,
 * skipping empty values. A null request gives an empty string.
 */
using POSLinkSemiIntegration.Util;
using System;

namespace POSLinkCommon.Util
{
    internal class RestaurantPacker
    {
        internal static string Pack(Restaurant request)
        {
            string ret = "";
            if (request is null)
            {
                return ret;
            }

            if (!string.IsNullOrEmpty(request.TableNumber))
            {
                ret += "TABLE=";
                ret += request.TableNumber;
                ret += "\u001F";
            }

            if (!string.IsNullOrEmpty(request.GuestNumber))
            {
                ret += "GUEST=";
                ret += request.GuestNumber;
                ret += "\u001F";
            }

            if (!string.IsNullOrEmpty(request.TicketNumber))
            {
                ret += "TICKET=";
                ret += request.TicketNumber;
                ret += "\u001F";
            }

            // Unlike the Visa1 packers, this one strips the last separator, so a request with only
            // table "5" gives "TABLE=5".
            if (ret.EndsWith("\u001F", StringComparison.Ordinal))
            {
                ret = ret.Substring(0, ret.Length - 1);
            }

            return ret;
        }
    }
}
