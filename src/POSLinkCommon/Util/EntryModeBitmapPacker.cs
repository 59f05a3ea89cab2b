/*
 * Builds an entry-mode flag string from the manual, swipe, chip, contactless and scan flags via
 * Common.ParseBoolToString. A fixed "0" follows, then "0" padding up to eight characters. A null
 * request gives an empty string.
 */
using StringBuilder = System.Text.StringBuilder;

namespace POSLinkCommon.Util
{
    internal class EntryModeBitmapPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.EntryModeBitmap request)
        {
            if (request == null)
            {
                return "";
            }

            string strTmp = "";
            strTmp += Common.ParseBoolToString(request.Manual, false);
            strTmp += Common.ParseBoolToString(request.Swipe, false);
            strTmp += Common.ParseBoolToString(request.Chip, false);
            strTmp += Common.ParseBoolToString(request.Contactless, false);
            strTmp += Common.ParseBoolToString(request.Scan, false);
            strTmp += "0";
            // With one character per flag, the six characters plus two padding zeros make eight.
            int count = 8 - strTmp.Length;
            if (strTmp.Length < 8)
            {
                for (int i = 0; i < count; i++)
                {
                    strTmp += "0";
                }
            }
            return strTmp;
        }

    }
}
