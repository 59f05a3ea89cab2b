/*
 * Turns a raw cash-transaction reply into a DoCashResponse. The bytes are decoded as ISO-8859-1,
 * three leading and two trailing characters are cut off, and the rest is split on the FS character
 * (U+001C) into positional fields. Fields 4, 7 and 8 go to the host, trace and additional-info
 * unpackers. Values from the additional-info block are then copied onto the objects built from
 * other fields, so the host, amount, trace and reversal parts of the response each merge two
 * sources.
 */
using System;
using System.Text;
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Transaction;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Transaction
{
    class DoCashUnpacker
    {
        /// <summary>
        /// Returns null for a reply shorter than five characters; otherwise fills the response in a
        /// single pass over the split fields.
        /// </summary>
        internal static DoCashResponse Unpack(byte[] buffer)
        {
            // ISO-8859-1 maps each byte to exactly one character, so character positions below
            // line up with byte positions in the buffer.
            string sRspData = Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (sRspData.Length < 5)
            {
                return null;
            }

            // Keeps everything from index 3 up to the last two characters. Example: a 20-character
            // reply becomes Substring(3, 15), characters 3 through 17. A 5-character reply leaves
            // an empty string, which splits into one empty field.
            sRspData = sRspData.Substring(3, sRspData.Length - 5);

            var response = new DoCashResponse();
            // Indexes up to 12 are read below, so the array returned for the count 13 must hold at
            // least 13 entries for a short reply to be read without an index error.
            var content = Common.FillStringArray(sRspData.Split('\u001C'), 13);
            var unpackerHost = new HostVisa1Unpacker();
            unpackerHost.Unpack(content[4]);
            var unpackerTrace = new TraceVisa1Unpacker();
            unpackerTrace.Unpack(content[7]);

            var additionalInfo = new AdditionalInfoRspSplitForSemi();
            // Unpacked before any assignment because its values are later written onto the objects
            // built from fields 4, 6, 7 and 10.
            additionalInfo.Unpack(content[8]);

            response.ResponseCode = content[2];
            response.ResponseMessage = content[3];

            response.HostInformation = unpackerHost.HostInformation;
            response.HostInformation.HostEchoData = additionalInfo.HostEchoData;
            response.HostInformation.PrintLine1 = additionalInfo.PrintLine1;
            response.HostInformation.PrintLine2 = additionalInfo.PrintLine2;
            response.HostInformation.PrintLine3 = additionalInfo.PrintLine3;
            response.HostInformation.PrintLine4 = additionalInfo.PrintLine4;
            response.HostInformation.PrintLine5 = additionalInfo.PrintLine5;
            response.HostInformation.AdditionalResponseData = additionalInfo.AdditionalResponseData;

            response.TransactionType = Common.ParseStringToTransactionType(content[5]);

            response.AmountInformation = AmountUnpacker.Unpack(content[6]);
            response.AmountInformation.DiscountAmount = additionalInfo.DiscountAmount;
            response.AmountInformation.OriginalTipAmount = additionalInfo.OriginalTipAmount;

            response.TraceInformation = unpackerTrace.TraceInformation;
            response.TraceInformation.Sn = additionalInfo.Sn;
            response.TraceInformation.SettlementDate = additionalInfo.SettlementDate;
            response.TraceInformation.GlobalUid = additionalInfo.GlobalUid;

            response.Restaurant = additionalInfo.Restaurant;
            response.PaymentTransactionInformation = additionalInfo.PaymentTransInfo;
            response.MultiMerchant = additionalInfo.MultiMerchant;
            response.SignatureInformation = additionalInfo.Signature;

            response.TorInformation = TorUnpacker.Unpack(content[10]);
            response.TorInformation.reversalStatus = additionalInfo.ReversalStatus;
            response.TorInformation.reverseAmount = additionalInfo.ReverseAmount;

            response.HostCredentialInformation = HostCredentialUnpacker.Unpack(content[11]);
            response.TaxDetails = TaxDetailUnpacker.UnpackArray(content[12]);

            // Host trace data comes from three places: the trace field supplies the ECR id and
            // timestamp, the additional-info block the reference number, and the host field the
            // trace number.
            response.HostTraceInformation = new HostTraceResponse();
            response.HostTraceInformation.EcrTransactionId = unpackerTrace.HostTraceInformation.EcrTransactionId;
            response.HostTraceInformation.HostTimeStamp = unpackerTrace.HostTraceInformation.HostTimeStamp;
            response.HostTraceInformation.HostReferenceNumber = additionalInfo.HostReferenceNumber;
            response.HostTraceInformation.HostTraceNumber = unpackerHost.HostTraceInformation.HostTraceNumber;

            response.TransactionBehavior = new TransactionBehaviorResponse();
            response.TransactionBehavior.PinStatusNumber = additionalInfo.PinStatusNumber;
            response.TransactionBehavior.UserLanguageStatus = additionalInfo.UserLanguageStatus;
            return response;
        }
    }
}
