/*
 * Decodes a batch-close reply into a BatchCloseResponse. The text is read as ISO-8859-1, cut by
 * three leading and two trailing characters, split on FS and mapped by position. Some fields are
 * copied as strings; others go to the Util and Batch sub-unpackers for host, count, amount, tax,
 * tip and merchant data. A reply under five characters yields null.
 */
using System;
using System.Text;
using POSLinkSemiIntegration.Batch;
using POSLinkCommon.Util;
using POSLinkSemiIntegration.Report;

namespace POSLinkCommon.Batch
{
    static class BatchCloseUnpacker
    {
        internal static BatchCloseResponse Unpack(byte[] buffer)
        {
            BatchCloseResponse response = new BatchCloseResponse();
            string dataString = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (dataString.Length < 5)
            {
                return null;
            }
            dataString = dataString.Substring(3, dataString.Length - 5);
            // Indexes up to 19 are read below, so the array is requested at length 20.
            string[] tempArray = Common.FillStringArray(dataString.Split((char)Common.FS), 20);
            //host information
            POSLinkCommon.Util.HostVisa1Unpacker hostVisa1 = new HostVisa1Unpacker();
            hostVisa1.Unpack(tempArray[4]);
            //Additional info
            POSLinkCommon.Util.AdditionalInfoRspSplitForSemi expand = new AdditionalInfoRspSplitForSemi();
            // Field 10 is parsed up front because its failure counts, multi-merchant data and
            // reversal values fill several response properties below.
            expand.Unpack(tempArray[10]);
            

            response.ResponseCode = tempArray[2];
            response.ResponseMessage = tempArray[3];

            response.HostInformation = hostVisa1.HostInformation;

            response.TotalCount = TotalCountUnpacker.Unpack(tempArray[5]);
            response.TotalAmount = TotalAmountUnpacker.Unpack(tempArray[6]);
            response.TimeStamp = tempArray[7];
            response.Tid = tempArray[8];
            response.Mid = tempArray[9];
            response.FailedTransactionNumber = expand.FailedTransNumber;
            response.FailedCount = expand.FailedCount;
            response.SafFailedCount = expand.SafFailedCount;
            response.SafFailedTotal = expand.SafFailedTotal;
            response.MultiMerchant = expand.MultiMerchant;

            response.TorInformation = POSLinkCommon.Util.TorUnpacker.Unpack(tempArray[11]);
            // These two lines must follow the TorUnpacker assignment, since they overwrite
            // reversal values on the object it returns.
            response.TorInformation.reversalStatus = expand.ReversalStatus;
            response.TorInformation.reverseAmount = expand.ReverseAmount;
            response.HostSettledAmount = tempArray[12];
            response.HostSettledCount = tempArray[13];
            response.HostSettledReturnAmount = tempArray[14];
            response.HostSettledReturnCount = tempArray[15];
            response.TotalTaxes = TotalTaxUnpacker.UnpackArray(tempArray[16]);
            response.TipAmount = TipAmountUnpacker.Unpack(tempArray[17]);
            response.TipCount = TipCountUnpacker.Unpack(tempArray[18]);
            response.MerchantTotals = MerchantTotalUnpacker.UnpackArray(tempArray[19]);

            return response;
        }       
    }
}
