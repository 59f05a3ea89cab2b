/*
 * Packs card-on-file details as KEY=value entries (TOKENREQUEST, TOKEN, TOKENSERIALNUMBER,
 * COFINDICATOR, COFINITIATOR) joined by Common.ArrayPlaceSeparator. Unlike the positional packers,
 * a field that is empty after conversion is left out entirely, key included. Entries are therefore
 * identified by key rather than by slot.
 */
using System;

namespace POSLinkCommon.Util
{
    internal class CofPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.CofRequest request)
        {
            if (request == null)
            {
                return "";
            }

            string strTmp = "";

            //0	// TokenRequestFlag
            string temp = "";
            // The enum is converted twice, once for the test and once for the value. An empty
            // conversion result means the entry is omitted.
            if (!string.IsNullOrEmpty(Common.ParseTokenRequestFlagToString(request.TokenRequestFlag)))
            {
                temp += "TOKENREQUEST=";
                temp += Common.ParseTokenRequestFlagToString(request.TokenRequestFlag);
                temp += Common.ArrayPlaceSeparator;
            }

            //1	// Token
            if (!string.IsNullOrEmpty(request.Token))
            {
                temp += "TOKEN=";
                temp += request.Token;
                temp += Common.ArrayPlaceSeparator;
            }

            //2	// TokenSerialNumber
            if (!string.IsNullOrEmpty(request.TokenSerialNumber))
            {
                temp += "TOKENSERIALNUMBER=";
                temp += request.TokenSerialNumber;
                temp += Common.ArrayPlaceSeparator;
            }

            //3	// CofIndicator
            if (!string.IsNullOrEmpty(Common.ParseCofIndicatorToString(request.CofIndicator)))
            {
                temp += "COFINDICATOR=";
                temp += Common.ParseCofIndicatorToString(request.CofIndicator);
                temp += Common.ArrayPlaceSeparator;
            }

            //4	// CofInitiator
            if (!string.IsNullOrEmpty(Common.ParseCofInitiatorToString(request.CofInitiator)))
            {
                temp += "COFINITIATOR=";
                temp += Common.ParseCofInitiatorToString(request.CofInitiator);
                temp += Common.ArrayPlaceSeparator;
            }

            // Each entry ends with a separator, so dropping the final character removes the
            // trailing one. With nothing set, temp stays empty and is returned as is. For example,
            // a Token of T1 alone yields TOKEN=T1.
            if (temp.EndsWith(Common.ArrayPlaceSeparator, StringComparison.Ordinal))
            {
                temp = temp.Substring(0, temp.Length - 1);
            }
            strTmp = temp;
            return strTmp;
        }
    }
}
