/*
 * Splits one additional-response-data value on the 0x1E character and assigns the pieces by
 * position to the fields of a new AdditionalResponseData, from index 0 up to index 24.
 * AdditionalInfoRspSplitForSemi calls it for the ADDLRSPDATA entry, whose value has already been
 * cut out of the outer 0x1F-separated response.
 */
using System;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class AddlRspDataUnpacker
    {
        /// <summary>
        /// Each field is set only when the split produced a part at its index. A short input leaves
        /// the later fields at their defaults; for example, a two-part input sets only Aci and
        /// TransactionId. A null input throws NullReferenceException at Split.
        /// </summary>
        internal static AdditionalResponseData Unpack(string addlRspData)
        {
            var data = new AdditionalResponseData();
            var allParts = addlRspData.Split((char)0x1E);
            var count = allParts.Length;
            // String.Split returns at least one element, so this check holds for any non-null
            // input; an empty string gives Aci an empty value.
            if (count > 0)
            {
                // Order is the only thing tying a part to a field, so inserting a position in the
                // middle would shift every later field by one.
                data.Aci = allParts[0];
            }
            if (count > 1)
            {
                data.TransactionId = allParts[1];
            }
            if (count > 2)
            {
                data.CardLevelResult = allParts[2];
            }
            if (count > 3)
            {
                data.SourceReasonCode = allParts[3];
            }
            if (count > 4)
            {
                data.BankNetData = allParts[4];
            }
            if (count > 5)
            {
                data.posEntryModeChange = allParts[5];
            }
            if (count > 6)
            {
                data.TransactionEditErrorCode = allParts[6];
            }
            if (count > 7)
            {
                data.DiscoverProcessCode = allParts[7];
            }
            if (count > 8)
            {
                data.DiscoverPosEntry = allParts[8];
            }
            if (count > 9)
            {
                data.DiscoverResponseCode = allParts[9];
            }
            if (count > 10)
            {
                data.PosData = allParts[10];
            }
            if (count > 11)
            {
                data.DiscoverTransactionQualifier = allParts[11];
            }
            if (count > 12)
            {
                data.DiscoverNrid = allParts[12];
            }
            if (count > 13)
            {
                data.transmissionDatetime = allParts[13];
            }
            if (count > 14)
            {
                data.OriginalStan = allParts[14];
            }
            if (count > 15)
            {
                data.CvvErrorCode = allParts[15];
            }
            if (count > 16)
            {
                data.XCodeResponse = allParts[16];
            }
            if (count > 17)
            {
                data.AuthorizingNetworkId = allParts[17];
            }

            if(count > 18)
            {
                data.TermEntryCapable = allParts[18];
            }
            
            if(count > 19)
            {
                data.PosEntryMode = allParts[19];
            }

            if(count > 20)
            {
                data.ServiceCode = allParts[20];
            }

            if(count > 21)
            {
                data.SpendQInd = allParts[21];
            }

            if(count > 22)
            {
                data.WltId = allParts[22];
            }

            if(count > 23)
            {
                data.LocalDateTime = allParts[23];
            }
            
            // Index 24 is the last position read, and any further parts in the input are dropped.
            if(count > 24)
            {
                data.EmvTags = allParts[24];
            }

            return data;
        }
        
    }
}
