/*
 * Packs a commercial request into 19 positional slots joined by Common.ArrayPlaceSeparator, with
 * tax details and line items each nested into a single slot. Each nesting level is handled with
 * its own separator constant. MakeTaxDetailInfo cleans the tax detail text with a bar. Line items
 * are concatenated and cleaned with Common.GroupSeparator, and the fields inside each line item
 * use Common.FieldSeparator through LineItemDetailPacker. The top-level text and each nested part
 * go through Common.RemoveUslessSeparator with their own separator.
 */
namespace POSLinkCommon.Util
{
    internal static class CommercialPacker
    {
        /// <summary>
        /// A null request gives an empty string. Otherwise every slot but the last is followed by a
        /// separator whatever its value. So an unset TaxExemptId still leaves TaxExempt in slot 2
        /// and MerchantTaxId in slot 4.
        /// </summary>
        internal static string Pack(POSLinkSemiIntegration.Util.CommercialRequest request)
        {
            if (request == null)
            {
                return "";
            }

            string preHeaderData = "";
            string strTmp = "";

            // 0  // PoNumber
            string temp = preHeaderData;
            temp += request.PoNumber;
            temp += Common.ArrayPlaceSeparator;

            // 1 // CustomerCode
            temp += request.CustomerCode;
            temp += Common.ArrayPlaceSeparator;

            // 2 // TaxExempt
            temp += Common.ParseTaxExemptIndicatorToString(request.TaxExempt);
            temp += Common.ArrayPlaceSeparator;

            // 3 // TaxExemptId
            temp += request.TaxExemptId;
            temp += Common.ArrayPlaceSeparator;

            // 4 // MerchantTaxId
            temp += request.MerchantTaxId;
            temp += Common.ArrayPlaceSeparator;

            // 5 // DestinationZipCode
            temp += request.DestinationZipCode;
            temp += Common.ArrayPlaceSeparator;

            // 6 // ProductDescription
            temp += request.ProductDescription;
            temp += Common.ArrayPlaceSeparator;

            // 7 // ShipFromZipCode
            temp += request.ShipFromZipCode;
            temp += Common.ArrayPlaceSeparator;

            // 8 // DestinationCountryCode
            temp += request.DestinationCountryCode;
            temp += Common.ArrayPlaceSeparator;

            // 9 // TaxDetails
            temp += MakeTaxDetailInfo(request);
            temp += Common.ArrayPlaceSeparator;

            // 10 // SummaryCommodityCode
            temp += request.SummaryCommodityCode;
            temp += Common.ArrayPlaceSeparator;

            // 11 // DiscountAmount
            temp += request.DiscountAmount;
            temp += Common.ArrayPlaceSeparator;

            // 12 // FreightAmount
            temp += request.FreightAmount;
            temp += Common.ArrayPlaceSeparator;

            // 13 // DutyAmount
            temp += request.DutyAmount;
            temp += Common.ArrayPlaceSeparator;

            // 14 // OrderDate
            temp += request.OrderDate;
            temp += Common.ArrayPlaceSeparator;

            // 15 // LineItemDetails
            temp += MakeLineItemDetailInfo(request);
            temp += Common.ArrayPlaceSeparator;

            // 16 // ShippingCompany
            temp += request.ShippingCompany;
            temp += Common.ArrayPlaceSeparator;

            // 17 // ShippingTrackingNumber
            temp += request.ShippingTrackingNumber;
            temp += Common.ArrayPlaceSeparator;

            // 18 // AdditionalFees
            temp += request.AdditionalFees;

            string strUselessSeparator = "";
            strUselessSeparator += Common.ArrayPlaceSeparator;
            strTmp = Common.RemoveUslessSeparator(temp, strUselessSeparator);
            
            return strTmp;
        }

        /// <summary>
        /// Returns an empty string for a null or empty TaxDetails array. Otherwise it packs the
        /// array with TaxDetailPacker.PackArray and runs the result through
        /// Common.RemoveUslessSeparator with a bar as the separator.
        /// </summary>
        private static string MakeTaxDetailInfo(POSLinkSemiIntegration.Util.CommercialRequest request)
        {
            string strTmp = "";
            if (request.TaxDetails == null || request.TaxDetails.Length == 0)
            {
                return strTmp;
            }

            strTmp += TaxDetailPacker.PackArray(request.TaxDetails);

            string strUselessSeparator = "";
            strUselessSeparator += "|";
            strTmp = Common.RemoveUslessSeparator(strTmp, strUselessSeparator);
            return strTmp;
        }

        /// <summary>
        /// Unlike the tax helper, this is internal, so other classes in the assembly can call it.
        /// Null elements are skipped outright. No separator is added between items here, because
        /// LineItemDetailPacker.Pack ends every non-null item with Common.GroupSeparator. The
        /// cleanup call then works on that group separator. For example, items A and B give A's
        /// text, a group separator, B's text and another group separator before cleanup.
        /// </summary>
        internal static string MakeLineItemDetailInfo(POSLinkSemiIntegration.Util.CommercialRequest request)
        {
            string strTmp = "";
            if (request.LineItemDetails == null || request.LineItemDetails.Length == 0)
            {
                return strTmp;
            }

            for (int i = 0; i < request.LineItemDetails.Length; i++)
            {
                if (request.LineItemDetails[i] != null)
                {
                    strTmp += LineItemDetailPacker.Pack(request.LineItemDetails[i]);
                }
            }

            string strUselessSeparator = "";
            strUselessSeparator += Common.GroupSeparator;
            strTmp = Common.RemoveUslessSeparator(strTmp, strUselessSeparator);
            return strTmp;
        }

    }
}
