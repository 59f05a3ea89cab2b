/*
 * Splits a comma-separated currency conversion string into nine positional values for a
 * DynamicCurrencyConversion. Only the fifth value is parsed, into a conversion indicator; the rest
 * are copied as strings.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class DynamicCurrencyConversionUnpacker
    {
        internal static DynamicCurrencyConversion Unpack(string unpackData)
        {
            DynamicCurrencyConversion dynamicCurrencyConversion = new DynamicCurrencyConversion();
            // Because commas divide the slots, a value containing a comma would shift every later
            // field by one. Input with fewer than nine parts relies on FillStringArray to supply
            // the missing slots.
            string[] strArrayInfo = Common.FillStringArray(unpackData.Split(','), 9);
            dynamicCurrencyConversion.ForeignExchangeRate = strArrayInfo[0];
            dynamicCurrencyConversion.ForeignCurrencyAlphaCode = strArrayInfo[1];
            dynamicCurrencyConversion.ForeignAmount = strArrayInfo[2];
            dynamicCurrencyConversion.MarkupPercentage = strArrayInfo[3];
            dynamicCurrencyConversion.ConversionIndicator = Common.ParseStringToConversionIndicator(strArrayInfo[4]);
            dynamicCurrencyConversion.CurrencyDecimalPlace = strArrayInfo[5];
            dynamicCurrencyConversion.DccId = strArrayInfo[6];
            dynamicCurrencyConversion.DisplayUnit = strArrayInfo[7];
            dynamicCurrencyConversion.CurrencyApprovedAmount = strArrayInfo[8];
            return dynamicCurrencyConversion;
        }


    }
}
