/*
 * Packs tax details as comma-joined fields, and arrays of them as pipe-joined entries.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal static class TaxDetailPacker
    {
        /// <summary>
        /// Seven positions in fixed order: tax type text, amount, rate, merchant tax id, customer
        /// tax id, value-added tax invoice number and alternate tax id. Empty fields keep their
        /// comma until Common.RemoveUslessSeparator runs, and a null detail gives "".
        /// </summary>
        internal static string Pack(TaxDetail request)
        {
            string ret = "";
            if (request is null)
            {
                return ret;
            }

            ret += Common.ParseTaxTypeToString(request.TaxType);
            ret += ",";
            ret += request.TaxAmount;
            ret += ",";
            ret += request.TaxRate;
            ret += ",";
            ret += request.MerchantTaxId;
            ret += ",";
            ret += request.CustomerTaxId;
            ret += ",";
            ret += request.ValueAddedTaxInvoiceNumber;
            ret += ",";
            ret += request.AlternateTaxId;

            return Common.RemoveUslessSeparator(ret, ",");
        }

        internal static string PackArray(TaxDetail[] request)
        {
            string ret = "";
            if (request is null)
            {
                return ret;
            }

            if (request.Length == 0)
            {
                return ret;
            }

            // A null element still gets its pipe, so [a, null] becomes "a|" before the final
            // RemoveUslessSeparator pass with "|".
            for (int i = 0; i < request.Length; i++)
            {
                if (i != 0)
                {
                    ret += "|";
                }

                ret += Pack(request[i]);
            }

            ret = Common.RemoveUslessSeparator(ret, "|");

            return ret;
        }
    }
}
