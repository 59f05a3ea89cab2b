/*
 * Packs each fleet data entry as its code, Common.GroupSeparator and its value. Several entries
 * are joined with Common.ArrayPlaceSeparator before passing through Common.RemoveUslessSeparator.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class FleetDataEntryPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.FleetDataEntry fleetDataEntry)
        {
            if (fleetDataEntry == null)
            {
                return "";
            }

            return "" +
                   fleetDataEntry.Code + /*fleet data Entry code*/
                   Common.GroupSeparator + /*group separator*/
                   fleetDataEntry.Value + /*fleet data Entry value*/
                   "";
        }

        /// <summary>
        /// A null or empty array returns an empty string straight away. Null elements pack to an
        /// empty string and are skipped without a separator, so they leave no empty slot. Each
        /// written entry is followed by a separator, which the cleanup call is given to act on.
        /// </summary>
        internal static string PackArray(POSLinkSemiIntegration.Util.FleetDataEntry[] fleetDataEntryArray)
        {
            if (fleetDataEntryArray == null || fleetDataEntryArray.Length == 0)
            {
                return "";
            }

            string strTmp = "";

            for (int i = 0; i < fleetDataEntryArray.Length; i++)
            {
                string t = Pack(fleetDataEntryArray[i]);
                if (!string.IsNullOrEmpty(t))
                {
                    strTmp += t;
                    strTmp += Common.ArrayPlaceSeparator;
                }
            }

            string strUselessSeparator = "";
            strUselessSeparator += Common.ArrayPlaceSeparator;
            strTmp = Common.RemoveUslessSeparator(strTmp, strUselessSeparator);

            return strTmp;
        }

    }
}
