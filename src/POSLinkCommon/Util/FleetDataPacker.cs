/*
 * Packs fleet product lines behind a FLEET: prefix. Each line is its code, amount, unit price,
 * quantity and unit of measure joined by commas, and lines are separated by a bar. A null or empty
 * array gives an empty string.
 */
using StringBuilder = System.Text.StringBuilder;

namespace POSLinkCommon.Util
{
    internal class FleetDataPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.FleetData[] fleetDataArray)
        {
            if (fleetDataArray == null || fleetDataArray.Length == 0)
            {
                return "";
            }

            string strTmp = "FLEET:";

            for (int i = 0; i < fleetDataArray.Length; i++)
            {
                if (fleetDataArray[i] != null)
                {
                    // The bar depends on the index. So when the first element is null the output
                    // begins FLEET:|, and null elements elsewhere are simply skipped.
                    if (i != 0)
                    {
                        strTmp += "|";
                    }
                    strTmp += fleetDataArray[i].ProductCode;
                    strTmp += ",";
                    strTmp += fleetDataArray[i].ProductAmount;
                    strTmp += ",";
                    strTmp += fleetDataArray[i].UnitPrice;
                    strTmp += ",";
                    strTmp += fleetDataArray[i].Quantity;
                    strTmp += ",";
                    strTmp += fleetDataArray[i].UnitOfMeasure;
                }
            }

            return strTmp;
        }

    }
}
