/*
 * Builds the request bytes for a QR payment: after STX, the two fixed literal fields "T16" and
 * "1.65", then transaction type, amount, trace, cashier and commercial data are joined by FS
 * (U+001C), closed by ETX and passed to Common.AddStxAndLrc.
 */
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Transaction
{
    internal static class DoQrPaymentPacker
    {
        internal static byte[] Pack(DoQrPaymentRequest request)
        {
            // Only trace and host-trace information are given to this trace packer.
            var tracePacker = new TraceVisa1Packer();
            tracePacker.TraceRequest = request.TraceInformation;
            tracePacker.HostTraceRequest = request.HostTraceInformation;

            // Every FS is present regardless of field content, so each value stays at a fixed
            // position; commercial data is last and is followed directly by ETX.
            var sRequest = "\u0002"
                    + "T16"
                    + "\u001C"
                    + "1.65"
                    + "\u001C"
                    + Common.ParseTransactionTypeToString(request.TransactionType)
                    + "\u001C"
                    + AmountPacker.Pack(request.AmountInformation)
                    + "\u001C"
                    + tracePacker.Pack()
                    + "\u001C"
                    + CashierPacker.Pack(request.CashierInformation)
                    + "\u001C"
                    + CommercialPacker.Pack(request.CommercialInformation)
                    + "\u0003";
            return Common.AddStxAndLrc(sRequest);
        }
    }
}
