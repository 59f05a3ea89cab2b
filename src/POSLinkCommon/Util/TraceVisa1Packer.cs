/*
 * Packs trace references from up to four optional requests into eleven fixed U+001F-separated
 * slots, filling each slot from one source property.
 */
using POSLinkSemiIntegration.Util;
using System;

namespace POSLinkCommon.Util
{
    internal class TraceVisa1Packer
    {
        internal TraceRequest TraceRequest { get; set; }

        internal CofRequest CofRequest { get; set; }

        internal HostTraceRequest HostTraceRequest { get; set; }

        internal HostInformationRequest HostInformationRequest { get; set; }

        internal string Pack()
        {
            // HostInformationRequest alone produces no output, because it is not part of this
            // check.
            if (TraceRequest == null && CofRequest == null && HostTraceRequest == null)
            {
                return "";
            }

            string ret = "";

            // Slot map: 0 EcrReferenceNumber, 1 InvoiceNumber, 2 AuthorizationCode, 3
            // OriginalReferenceNumber, 4 TimeStamp, 5 EcrTransactionId, 6
            // OriginalEcrReferenceNumber, 7 OriginalPaymentService2000, 8
            // OriginalAuthorizationResponse, 9 OriginalTraceNumber, 10
            // OriginalTransactionIdentifier. Unset slots stay null.
            string[] temp = new string[11];

            if (TraceRequest != null)
            {
                temp[0] = TraceRequest.EcrReferenceNumber;
                temp[1] = TraceRequest.InvoiceNumber;
                temp[3] = TraceRequest.OriginalReferenceNumber;
                temp[4] = TraceRequest.TimeStamp;
                temp[6] = TraceRequest.OriginalEcrReferenceNumber;
            }

            if (CofRequest != null)
            {
                temp[7] = CofRequest.OriginalPaymentService2000;
                temp[8] = CofRequest.OriginalAuthorizationResponse;
                temp[10] = CofRequest.OriginalTransactionIdentifier;
            }

            if (HostTraceRequest != null)
            {
                temp[5] = HostTraceRequest.EcrTransactionId;
                temp[9] = HostTraceRequest.OriginalTraceNumber;
            }

            if (HostInformationRequest != null)
            {
                temp[2] = HostInformationRequest.AuthorizationCode;
            }

            string split = "\u001F";
            // String.Join writes null slots as empty text, so the joined string always has ten
            // separators before Common.RemoveUslessSeparator runs.
            ret += String.Join(split, temp);

            ret = Common.RemoveUslessSeparator(ret, split);

            return ret;
        }
    }
}
