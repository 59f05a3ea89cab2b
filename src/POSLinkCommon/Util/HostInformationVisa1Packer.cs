/*
 * Builds a string of KEY=value pairs, each closed by U+001F, from up to six optional request
 * objects that are set through the properties before Pack is called. A pair is written only when
 * its value is non-empty, and a null request object contributes nothing. Pairs come out in a fixed
 * order: host information fields, GLOBALUID, host trace fields, the eWIC discount, card type, then
 * station number. The trailing separator is kept, so a non-empty result always ends with U+001F.
 */
using POSLinkSemiIntegration.Util;
using System;

namespace POSLinkCommon.Util
{
    internal class HostInformationVisa1Packer
    {
        internal HostInformationRequest HostInformation { get; set; }

        internal TraceRequest TraceRequest { get; set; }

        internal HostTraceRequest HostTraceInformation { get; set; }

        internal EwicInformationRequest EwicInformation { get; set; }

        internal AccountRequest AccountRequest { get; set; }

        internal CashierRequest CashierRequest { get; set; }

        internal string Pack()
        {
            string ret = "";

            if (HostInformation != null)
            {
                // The enum is converted to text twice, once for the test and once for writing. A
                // conversion that yields empty text leaves out the RETURNREASON pair entirely.
                if (!String.IsNullOrEmpty(Common.ParseHostGatewayReturnReasonToString(HostInformation.ReturnReason)))
                {
                    ret += "RETURNREASON=";
                    ret += Common.ParseHostGatewayReturnReasonToString(HostInformation.ReturnReason);
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(HostInformation.CustomizeData1))
                {
                    ret += "CUSTOMIZEDATA1=";
                    ret += HostInformation.CustomizeData1;
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(HostInformation.CustomizeData2))
                {
                    ret += "CUSTOMIZEDATA2=";
                    ret += HostInformation.CustomizeData2;
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(HostInformation.CustomizeData3))
                {
                    ret += "CUSTOMIZEDATA3=";
                    ret += HostInformation.CustomizeData3;
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(HostInformation.StatementDescriptor))
                {
                    ret += "STATEMENTDESCRIPTOR=";
                    ret += HostInformation.StatementDescriptor;
                    ret += "\u001F";
                }
            }

            // TraceRequest contributes only GlobalUid here; this method packs none of its other
            // members.
            if (TraceRequest != null && !String.IsNullOrEmpty(TraceRequest.GlobalUid))
            {
                ret += "GLOBALUID=";
                ret += TraceRequest.GlobalUid;
                ret += "\u001F";
            }

            if (HostTraceInformation != null)
            {
                if (!String.IsNullOrEmpty(HostTraceInformation.HostReferenceNumber))
                {
                    ret += "HREF=";
                    ret += HostTraceInformation.HostReferenceNumber;
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(HostTraceInformation.GatewayId))
                {
                    ret += "GATEWAYID=";
                    ret += HostTraceInformation.GatewayId;
                    ret += "\u001F";
                }
            }

            if (EwicInformation != null && !String.IsNullOrEmpty(EwicInformation.EwicDiscountAmount))
            {
                ret += "EWICDISCOUNTAMOUNT=";
                ret += EwicInformation.EwicDiscountAmount;
                ret += "\u001F";
            }

            // As with ReturnReason, a CardType whose text form is empty writes no CARDTYPE pair.
            if (AccountRequest != null && !String.IsNullOrEmpty(Common.ParseCardTypeToString(AccountRequest.CardType)))
            {
                ret += "CARDTYPE=";
                ret += Common.ParseCardTypeToString(AccountRequest.CardType);
                ret += "\u001F";
            }

            if (CashierRequest != null && !String.IsNullOrEmpty(CashierRequest.StationId))
            {
                // The cashier's StationId is written under the key STATIONNO.
                ret += "STATIONNO=";
                ret += CashierRequest.StationId;
                ret += "\u001F";
            }

            return ret;
        }
    }
}
