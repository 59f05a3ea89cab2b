/*
 * Wraps the packed eWIC data as a single PASSTHRUDATA= entry. It returns an empty string when the
 * request or its EwicData is null.
 */
using System;

namespace POSLinkCommon.Util
{
    internal class EwicInformationPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.EwicInformationRequest request)
        {
            if (request == null)
            {
                return "";
            }

            string strTmp = "";


            string temp = "";
            if (request.EwicData != null)
            {
                temp += "PASSTHRUDATA=";
                temp += EwicDataPacker.Pack(request.EwicData);
                temp += Common.ArrayPlaceSeparator;
            }

            // Removes the one trailing separator added above. An empty but non-null EwicData array
            // still produces PASSTHRUDATA= with no value.
            if (temp.EndsWith(Common.ArrayPlaceSeparator, StringComparison.Ordinal))
            {
                temp = temp.Substring(0, temp.Length - 1);
            }
            strTmp = temp;
            return strTmp;
        }
    }
}
