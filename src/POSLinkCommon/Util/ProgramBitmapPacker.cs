/*
 * Packs four ProgramBitmap flags (CommercialCard, Fsa, FleetCard, Ewic), in that order, via
 * Common.ParseBoolToString, then pads with "1" to eight characters. A null request gives an empty
 * string.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class ProgramBitmapPacker
    {
        internal static string Pack(ProgramBitmap request)
        {
            string ret = "";
            if (request is null)
            {
                return ret;
            }

            ret += Common.ParseBoolToString(request.CommercialCard, true);
            ret += Common.ParseBoolToString(request.Fsa, true);
            ret += Common.ParseBoolToString(request.FleetCard, true);
            ret += Common.ParseBoolToString(request.Ewic, true);

            // If each flag gives one character, the length is 4 and "1111" is appended. Output
            // that is already 8 characters or longer is neither padded nor cut.
            if (ret.Length < 8)
            {
                int lenTemp = 8 - ret.Length;

                for (int i = 0; i < lenTemp; i++)
                {
                    ret += "1";
                }
            }

            return ret;
        }
    }
}
