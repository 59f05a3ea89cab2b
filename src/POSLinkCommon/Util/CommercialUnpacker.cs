/*
 * Maps a 0x1F-separated commercial-card string to a CommercialResponse by position across seven
 * slots. Every slot is copied as a string except the third, which is converted by
 * Common.ParseStringToTaxExemptIndicator.
 */
using System;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class CommercialUnpacker
    {
        internal static CommercialResponse Unpack(string strCommercialInfo)
        {
            const char separator = (char)0x1F;
            const int maxArrayLength = 7;

            CommercialResponse commercialResponse = new CommercialResponse();
            string[] strArrayCommercialInfo = Common.FillStringArray(strCommercialInfo.Split(separator), maxArrayLength);

            commercialResponse.PoNumber = strArrayCommercialInfo[0];
            commercialResponse.CustomerCode = strArrayCommercialInfo[1];
            // The tax-exempt flag is the only slot parsed instead of copied, and its result for
            // unexpected text depends on that helper.
            commercialResponse.TaxExempt = Common.ParseStringToTaxExemptIndicator(strArrayCommercialInfo[2]);
            commercialResponse.TaxExemptId = strArrayCommercialInfo[3];
            commercialResponse.MerchantTaxId = strArrayCommercialInfo[4];
            commercialResponse.DestinationZipCode = strArrayCommercialInfo[5];
            commercialResponse.ProductDescription = strArrayCommercialInfo[6];

            return commercialResponse;
        }
    }
}
