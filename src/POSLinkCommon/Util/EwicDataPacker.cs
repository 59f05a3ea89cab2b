/*
 * Packs eWIC items behind an eWIC: prefix. Each item is its indicator, data, price and quantity
 * joined by commas, and items are separated by a bar. A null or empty array gives an empty string.
 */
using StringBuilder = System.Text.StringBuilder;

namespace POSLinkCommon.Util
{
    internal class EwicDataPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.EwicData[] ewicDataArray)
        {
            if (ewicDataArray == null || ewicDataArray.Length == 0)
            {
                return "";
            }

            string strTmp = "eWIC:";

            for (int i = 0; i < ewicDataArray.Length; i++)
            {
                if (ewicDataArray[i] != null)
                {
                    // The bar depends on the index, not on items already written. So a null first
                    // element yields eWIC:| followed by the next item, and an all-null array
                    // yields just eWIC:.
                    if (i != 0)
                    {
                        strTmp += "|";
                    }

                    strTmp += ewicDataArray[i].UpcPluInd;
                    strTmp += ",";
                    strTmp += ewicDataArray[i].UpcPluData;
                    strTmp += ",";
                    strTmp += ewicDataArray[i].UpcPrice;
                    strTmp += ",";
                    strTmp += ewicDataArray[i].UpcQty;
                }
            }

            return strTmp;
        }

    }
}
