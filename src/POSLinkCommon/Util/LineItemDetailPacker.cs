/*
 * Packs one commercial line item into eleven fields joined by Common.FieldSeparator, with its tax
 * details nested in field 9 by TaxDetailPacker.PackArray. It ends the item with
 * Common.GroupSeparator, so CommercialPacker can concatenate items directly.
 */
namespace POSLinkCommon.Util
{
    internal static class LineItemDetailPacker
    {
        /// <summary>
        /// A null item returns an empty string with no group separator. Empty fields keep their
        /// separator, so LineItemTotal always lands in field 10.
        /// </summary>
        internal static string Pack(POSLinkSemiIntegration.Util.LineItemDetail request)
        {
            if (request == null)
            {
                return "";
            }

            string preHeaderData = "";
            string strTmp = "";

            // 0  // ItemSequenceNumber
            string temp = preHeaderData;
            temp += request.ItemSequenceNumber;
            temp += Common.FieldSeparator;

            // 1 // ProductCode
            temp += request.ProductCode;
            temp += Common.FieldSeparator;

            // 2 // ItemCommodityCode
            temp += request.ItemCommodityCode;
            temp += Common.FieldSeparator;

            // 3 // ItemDescription
            temp += request.ItemDescription;
            temp += Common.FieldSeparator;

            // 4 // ItemQuantity
            temp += request.ItemQuantity;
            temp += Common.FieldSeparator;

            // 5 // ItemMeasurementUnit
            temp += request.ItemMeasurementUnit;
            temp += Common.FieldSeparator;

            // 6 // ItemUnitPrice
            temp += request.ItemUnitPrice;
            temp += Common.FieldSeparator;

            // 7 // ItemDiscountAmount
            temp += request.ItemDiscountAmount;
            temp += Common.FieldSeparator;

            // 8 // ItemDiscountRate
            temp += request.ItemDiscountRate;
            temp += Common.FieldSeparator;

            // 9 // TaxDetails
            temp += TaxDetailPacker.PackArray(request.TaxDetails);
            temp += Common.FieldSeparator;

            // 10 // LineItemTotal
            temp += request.LineItemTotal;

            string strUselessSeparator = "";
            strUselessSeparator += Common.FieldSeparator;
            strTmp = Common.RemoveUslessSeparator(temp, strUselessSeparator);
            // The group separator is appended after the field-level cleanup call. It is the only
            // thing that marks where this item ends within the line-item slot.
            strTmp += Common.GroupSeparator;
            return strTmp;
    }
}
}
