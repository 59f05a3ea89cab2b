/*
 * Converts between message strings and request/response objects. Each unpacker splits its input on
 * one separator, sizes the pieces with Common.FillStringArray to the count its indexing needs, and
 * copies them by index into a new object, parsing enum-like fields through Common. The array forms
 * split on an outer separator first and skip empty entries. Separators nest: merchant totals split
 * on ST_GS into entries, each entry splits on ST_GS_ICH into fields, field 6 splits on ST_RS into
 * tax entries, and those split on COMMA. The packers build strings the other way and return an
 * empty string for a null input.
 */
using POSLinkSemiIntegration.Util;
using System;
using System.Collections.Generic;
using POSLinkSemiIntegration;
using POSLinkAdmin.Util;

namespace POSLinkCommon.Util
{
    /////////////////////////////////////////////////////////////////////////////////////////////////

    internal static class MerchantTotalUnpacker
    {
        /// <summary>
        /// A null input throws at Split. An empty one gives a single empty field, so the remaining
        /// indexes depend on the sizing step.
        /// </summary>
        internal static MerchantTotal Unpack(string strMerchantTotal)
        {
            MerchantTotal merchantTotal = new MerchantTotal();

            string[] items = strMerchantTotal.Split(POSLinkConstant.ST_GS_ICH);

            // Indexing up to items[12] below needs at least 13 entries after this call.
            items = Common.FillStringArray(items, 13);

            merchantTotal.Mid = items[0];
            merchantTotal.Tid = items[1];
            // The amount, count and tip fields are parsed by the Batch unpackers; the host-settled
            // fields further down are kept as raw strings.
            merchantTotal.TotalAmount = POSLinkCommon.Batch.TotalAmountUnpacker.Unpack(items[2]);
            merchantTotal.TotalCount = POSLinkCommon.Batch.TotalCountUnpacker.Unpack(items[3]);
            merchantTotal.TipAmount = POSLinkCommon.Batch.TipAmountUnpacker.Unpack(items[4]);
            merchantTotal.TipCount = POSLinkCommon.Batch.TipCountUnpacker.Unpack(items[5]);
            // This field holds a nested ST_RS list of comma-separated tax totals.
            merchantTotal.TotalTaxes = TotalTaxUnpacker.UnpackArray(items[6]);
            merchantTotal.HostSettledAmount = items[7];
            merchantTotal.HostSettledCount = items[8];
            merchantTotal.HostSettledReturnAmount = items[9];
            merchantTotal.HostSettledReturnCount = items[10];
            merchantTotal.HostResponseCode = items[11];
            merchantTotal.HostResponseMessage = items[12];

            return merchantTotal;
        }

        /// <summary>
        /// Empty pieces are dropped, so "A&lt;GS&gt;&lt;GS&gt;B&lt;GS&gt;" gives two totals and an
        /// empty string gives an empty array.
        /// </summary>
        internal static MerchantTotal[] UnpackArray(string strMerchantTotals)
        {
            List<MerchantTotal> merchantTotals = new List<MerchantTotal>();

            string[] arrTemp = strMerchantTotals.Split(POSLinkConstant.ST_GS);

            for (int i = 0; i < arrTemp.Length; i++)
            {
                if (!string.IsNullOrEmpty(arrTemp[i]))
                {
                    MerchantTotal temp = Unpack(arrTemp[i]);
                    merchantTotals.Add(temp);
                }
            }

            return merchantTotals.ToArray();
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////

    internal class MotoECommerceUnpacker
    {
        internal static MotoECommerceResponse Unpack(string strMotoECommerceInfo)
        {
            MotoECommerceResponse motoECommerceInformation = new MotoECommerceResponse();

            string[] items = strMotoECommerceInfo.Split(POSLinkConstant.ST_GS_ICH);

            items = Common.FillStringArray(items, 6);

            // The first three fields become enum values through Common; order number and
            // installment fields stay as text.
            motoECommerceInformation.Mode = Common.ParseStringToMotoECommerceMode(items[0]);
            motoECommerceInformation.TransactionType = Common.ParseStringToMotoECommerceTransactionType(items[1]);
            motoECommerceInformation.SecureType = Common.ParseStringToMotoECommerceSecureType(items[2]);
            motoECommerceInformation.OrderNumber = items[3];
            motoECommerceInformation.Installments = items[4];
            motoECommerceInformation.CurrentInstallment = items[5];

            return motoECommerceInformation;
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////

    internal class QuasiCashPurchaseInformationUnpacker
    {
        internal static QuasiCashPurchaseInformationResponse Unpack(string strMessage)
        {
            QuasiCashPurchaseInformationResponse quasiCashPurchaseInformation = new QuasiCashPurchaseInformationResponse();

            string[] items = strMessage.Split(POSLinkConstant.ST_GS_ICH);

            // Only the first field is read; any further ST_GS_ICH fields are ignored.
            items = Common.FillStringArray(items, 1);

            quasiCashPurchaseInformation.PurchaseType = Common.ParseStringToPurchaseType(items[0]);

            return quasiCashPurchaseInformation;
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////

    internal static class TaxDetailUnpacker
    {
        internal static TaxDetail Unpack(string strTaxdetail)
        {
            TaxDetail taxdetail = new TaxDetail();

            // Fields within one tax detail are comma-separated, while whole details in a list are
            // separated by VERTICAL in UnpackArray.
            string[] items = strTaxdetail.Split(POSLinkConstant.COMMA);

            items = Common.FillStringArray(items, 7);

            taxdetail.TaxType = Common.ParseStringToTaxType(items[0]);
            taxdetail.TaxAmount = items[1];
            taxdetail.TaxRate = items[2];
            taxdetail.MerchantTaxId = items[3];
            taxdetail.CustomerTaxId = items[4];
            taxdetail.ValueAddedTaxInvoiceNumber = items[5];
            taxdetail.AlternateTaxId = items[6];

            return taxdetail;
        }

        internal static TaxDetail[] UnpackArray(string strTaxdetails)
        {
            List<TaxDetail> taxdetails = new List<TaxDetail>();

            // An empty piece, e.g. from a trailing VERTICAL, is skipped instead of producing a
            // blank TaxDetail.
            string[] arrTemp = strTaxdetails.Split(POSLinkConstant.VERTICAL);

            for (int i = 0; i < arrTemp.Length; i++)
            {
                if (!string.IsNullOrEmpty(arrTemp[i]))
                {
                    TaxDetail temp = Unpack(arrTemp[i]);
                    taxdetails.Add(temp);
                }
            }

            return taxdetails.ToArray();
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////

    internal static class TorUnpacker
    {
        internal static TorResponse Unpack(string strTorInfo)
        {
            TorResponse torInformation = new TorResponse();

            string[] items = strTorInfo.Split(POSLinkConstant.ST_GS_ICH);

            // Fifteen positional fields; only the record type, original transaction type and
            // reversal status are parsed, and the rest stay as text.
            items = Common.FillStringArray(items, 15);

            torInformation.RecordType = Common.ParseStringToTorRecordType(items[0]);
            torInformation.ReversalTimeStamp = items[1];
            torInformation.HostResponseCode = items[2];
            torInformation.HostResponseMessage = items[3];
            torInformation.HostReferenceNumber = items[4];
            torInformation.GatewayTransactionId = items[5];
            torInformation.OriginalAmount = items[6];
            torInformation.MaskedPan = items[7];
            torInformation.BatchNumber = items[8];
            torInformation.ReversalAuthorizationCode = items[9];
            torInformation.OriginalTransactionType = Common.ParseStringToTransactionType(items[10]);
            torInformation.OriginalTransactionDateTime = items[11];
            torInformation.OriginalTransactionAuthorizationCode = items[12];
            torInformation.ReverseAmount = items[13];
            torInformation.ReversalStatus = Common.ParseStringToReversalStatus(items[14]);

            return torInformation;
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////

    internal static class TotalTaxUnpacker
    {
        /// <summary>
        /// One total-tax entry has comma-separated fields, with the tax type first and per-tender
        /// amounts after it.
        /// </summary>
        internal static TotalTax Unpack(string strTotalTax)
        {
            TotalTax totalTax = new TotalTax();

            string[] items = strTotalTax.Split(POSLinkConstant.COMMA);

            items = Common.FillStringArray(items, 9);

            totalTax.TaxType = Common.ParseStringToTaxType(items[0]);
            totalTax.CreditTotalTaxAmount = items[1];
            totalTax.DebitTotalTaxAmount = items[2];
            totalTax.EbtTotalTaxAmount = items[3];
            totalTax.GiftTotalTaxAmount = items[4];
            totalTax.LoyaltyTotalTaxAmount = items[5];
            totalTax.QrCodeTotalTaxAmount = items[7];
            totalTax.CashTotalTaxAmount = items[8];

            return totalTax;
        }

        internal static TotalTax[] UnpackArray(string strTotalTaxs)
        {
            List<TotalTax> totalTaxs = new List<TotalTax>();

            // Entries are separated by ST_RS, and empty entries are skipped.
            string[] arrTemp = strTotalTaxs.Split(POSLinkConstant.ST_RS);

            for (int i = 0; i < arrTemp.Length; i++)
            {
                if (!string.IsNullOrEmpty(arrTemp[i]))
                {
                    TotalTax temp = Unpack(arrTemp[i]);
                    totalTaxs.Add(temp);
                }
            }

            return totalTaxs.ToArray();
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////

    internal class HostVisa1Unpacker
    {
        /// <summary>
        /// These objects are created in the constructor and filled by Unpack. Callers read them
        /// afterwards, and a second Unpack overwrites the same instances.
        /// </summary>
        internal HostInformationResponse HostInformation { get; set; }
        internal CofResponse CofResponse { get; set; }
        internal HostTraceResponse HostTraceInformation { get; set; }

        internal HostVisa1Unpacker()
        {
            this.HostInformation = new HostInformationResponse();
            this.CofResponse = new CofResponse();
            this.HostTraceInformation = new HostTraceResponse();
        }

        /// <summary>
        /// One ST_GS_ICH list is spread over three objects: index 4 goes to the host trace, index 6
        /// to the COF response, and the rest to host information.
        /// </summary>
        internal void Unpack(string strHostInfo)
        {
            string[] items = strHostInfo.Split(POSLinkConstant.ST_GS_ICH);

            items = Common.FillStringArray(items, 15);

            this.HostInformation.HostResponseCode = items[0];
            this.HostInformation.HostResponseMessage = items[1];
            this.HostInformation.AuthorizationCode = items[2];
            this.HostInformation.HostReferenceNumber = items[3];
            this.HostTraceInformation.HostTraceNumber = items[4];
            this.HostInformation.BatchNumber = items[5];
            this.CofResponse.TransactionIdentifier = items[6];
            this.HostInformation.GatewayTransactionId = items[7];
            this.HostInformation.HostDetailedMessage = items[8];
            this.HostInformation.TransactionIntegrityClass = items[9];
            this.HostInformation.RetrievalReferenceNumber = items[10];
            this.HostInformation.IssuerResponseCode = items[11];
            this.HostInformation.PaymentAccountReferenceId = items[12];
            this.HostInformation.ControlNumber = items[13];
            this.HostInformation.PaymentMethod = items[14];
        }
    }

    internal class TraceVisa1Unpacker
    {
        internal TraceResponse TraceInformation { get; set; }
        internal CofResponse CofResponse { get; set; }
        internal HostTraceResponse HostTraceInformation { get; set; }

        internal TraceVisa1Unpacker()
        {
            this.TraceInformation = new TraceResponse();
            this.CofResponse = new CofResponse();
            this.HostTraceInformation = new HostTraceResponse();
        }

        /// <summary>
        /// Eight fields: indexes 0–3 fill the trace, 4–5 the COF response, and 6–7 the host trace.
        /// </summary>
        internal void Unpack(string strTraceInfo)
        {
            string[] items = strTraceInfo.Split(POSLinkConstant.ST_GS_ICH);

            items = Common.FillStringArray(items, 8);

            this.TraceInformation.ReferenceNumber = items[0];
            this.TraceInformation.EcrReferenceNumber = items[1];
            this.TraceInformation.TimeStamp = items[2];
            this.TraceInformation.InvoiceNumber = items[3];
            this.CofResponse.PaymentService2000 = items[4];
            this.CofResponse.AuthorizationResponse = items[5];
            this.HostTraceInformation.EcrTransactionId = items[6];
            this.HostTraceInformation.HostTimeStamp = items[7];
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////

    internal class AmountPacker
    {
        /// <summary>
        /// A null request gives an empty field. Null members concatenate as empty text, so setting
        /// only TransactionAmount to "100" gives "100" followed by six separators before the
        /// cleanup.
        /// </summary>
        internal static string Pack(AmountRequest request)
        {
            if (request == null)
            {
                return "";
            }

            string item = "";
            item +=
                request.TransactionAmount +
                POSLinkConstant.ST_GS_ICH +
                request.TipAmount +
                POSLinkConstant.ST_GS_ICH +
                request.CashBackAmount +
                POSLinkConstant.ST_GS_ICH +
                request.MerchantFee +
                POSLinkConstant.ST_GS_ICH +
                request.TaxAmount +
                POSLinkConstant.ST_GS_ICH +
                request.FuelAmount +
                POSLinkConstant.ST_GS_ICH +
                request.ServiceFee;

            string uselessSeparators = "";
            uselessSeparators += POSLinkConstant.ST_GS_ICH;

            item = Common.RemoveUslessSeparator(item, uselessSeparators);

            return item;
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////

    internal class MultiMerchantPacker
    {
        /// <summary>
        /// A null input gives an empty string; each part is written only when non-empty, as its
        /// constant, EQUAL and the value, followed by ST_GS_ICH.
        /// </summary>
        internal static string Pack(MultiMerchant multiMerchant)
        {
            if (multiMerchant == null)
            {
                return "";
            }

            string item = "";

            if (!string.IsNullOrEmpty(multiMerchant.MultiMerchantId))
            {
                item += POSLinkConstant.APACS_MM_ID;
                item += POSLinkConstant.EQUAL;
                item += multiMerchant.MultiMerchantId;
                item += POSLinkConstant.ST_GS_ICH;
            }

            if (!string.IsNullOrEmpty(multiMerchant.MultiMerchantName))
            {
                item += POSLinkConstant.APACS_MM_NAME;
                item += POSLinkConstant.EQUAL;
                item += multiMerchant.MultiMerchantName;
                item += POSLinkConstant.ST_GS_ICH;
            }

            // This trims the separator written after the last present part. When both values are
            // empty nothing was written and the result stays empty.
            if (item.EndsWith(POSLinkConstant.ST_GS_ICH.ToString(), StringComparison.Ordinal))
            {
                item = item.Substring(0, item.Length - 1);
            }

            return item;
        }
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////

    internal class VasUnpacker
    {
        internal static VasResponse Unpack(string strVasInfo)
        {
            VasResponse vasInformation = new VasResponse();

            string[] items = strVasInfo.Split(POSLinkConstant.ST_GS_ICH);

            items = Common.FillStringArray(items, 3);

            vasInformation.VasCode = Common.ParseStringToVasResponseCode(items[0]);
            // VAS data is a further ST_RS list. An empty field gives a one-element array holding
            // an empty string, not an empty array.
            vasInformation.VasData = items[1].Split(POSLinkConstant.ST_RS);
            vasInformation.NdefData = items[2];

            return vasInformation;
        }
    }
}
