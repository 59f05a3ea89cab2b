/*
 * Turns a U+001F-delimited account string into an AccountResponse by position, taking one value
 * from each index from 0 to 20. Enum-like fields go through the Common.ParseStringTo... helpers,
 * and the rest are copied as text. The second overload does the same positional parse and then
 * adds card and account details from a split additional-info response, which the first overload
 * leaves unset.
 */
using POSLinkSemiIntegration.Util;
using System;

namespace POSLinkCommon.Util
{
    internal class AccountUnpacker
    {
        /// <summary>
        /// A null strAccountInfo throws at Split before any field is read. Indices 0 through 20 are
        /// read, so the array returned by FillStringArray must hold at least 21 entries, however
        /// many separators the input has.
        /// </summary>
        internal static AccountResponse Unpack(string strAccountInfo)
        {
            AccountResponse ret = new AccountResponse();
            string[] temp = Common.FillStringArray(strAccountInfo.Split('\u001F'), 21);
            
            ret.Account = temp[0];
            ret.EntryMode = Common.ParseStringToEntryMode(temp[1]);
            ret.ExpireDate = temp[2];
            ret.EbtType = Common.ParseStringToEbtCountType(temp[3]);
            ret.VoucherNumber = temp[4];
            ret.CurrentAccountNumber = temp[5];
            ret.CardType = Common.ParseStringToCardType(temp[6]);
            ret.CardHolder = temp[7];
            ret.CvdApprovalCode = temp[8];
            ret.CvdMessage = temp[9];
            ret.CardPresentIndicator = Common.ParseStringToCardPresentIndicator(temp[10]);
            ret.GiftCardType = Common.ParseStringToGiftCardType(temp[11]);
            ret.DebitAccountType = Common.ParseStringToDebitAccountType(temp[12]);
            ret.HostAccount = temp[13];
            ret.HostCardType = temp[14];
            ret.Track1Data = temp[15];
            ret.Track2Data = temp[16];
            ret.Track3Data = temp[17];
            ret.CardUniqueIdentifier = temp[18];
            ret.CardCategory = temp[19];
            ret.FleetCardIndicate = Common.ParseStringToFleetCardIndicate(temp[20]);

            return ret;
        }

        /// <summary>
        /// The positional part matches the other overload field for field, so a change in field
        /// order must be made in both. additionalInfoRspSplitForSemi and its CardInfo and Account
        /// members must be non-null, or reading them throws after the positional parse has run.
        /// </summary>
        internal static AccountResponse Unpack(string strAccountInfo, AdditionalInfoRspSplitForSemi additionalInfoRspSplitForSemi)
        {
            AccountResponse ret = new AccountResponse();
            string[] temp = Common.FillStringArray(strAccountInfo.Split('\u001F'), 21);

            ret.Account = temp[0];
            ret.EntryMode = Common.ParseStringToEntryMode(temp[1]);
            ret.ExpireDate = temp[2];
            ret.EbtType = Common.ParseStringToEbtCountType(temp[3]);
            ret.VoucherNumber = temp[4];
            ret.CurrentAccountNumber = temp[5];
            ret.CardType = Common.ParseStringToCardType(temp[6]);
            ret.CardHolder = temp[7];
            ret.CvdApprovalCode = temp[8];
            ret.CvdMessage = temp[9];
            ret.CardPresentIndicator = Common.ParseStringToCardPresentIndicator(temp[10]);
            ret.GiftCardType = Common.ParseStringToGiftCardType(temp[11]);
            ret.DebitAccountType = Common.ParseStringToDebitAccountType(temp[12]);
            ret.HostAccount = temp[13];
            ret.HostCardType = temp[14];
            ret.Track1Data = temp[15];
            ret.Track2Data = temp[16];
            ret.Track3Data = temp[17];
            ret.CardUniqueIdentifier = temp[18];
            ret.CardCategory = temp[19];
            ret.FleetCardIndicate = Common.ParseStringToFleetCardIndicate(temp[20]);

            ret.CardBin = additionalInfoRspSplitForSemi.CardInfo.CardBin;
            ret.UpdatedCardBin = additionalInfoRspSplitForSemi.CardInfo.UpdatedCardBin;
            ret.ProgramType = additionalInfoRspSplitForSemi.CardInfo.ProgramType;
            ret.HostProgramType = additionalInfoRspSplitForSemi.CardInfo.HostProgramType;
            ret.DccCapable = additionalInfoRspSplitForSemi.Account.DccCapable;
            ret.DebitCapable = additionalInfoRspSplitForSemi.Account.DebitCapable;
            // The name from position 7 wins; the additional-info CardHolder is used only when that
            // positional field is null or empty.
            if (string.IsNullOrEmpty(ret.CardHolder))
            {
                ret.CardHolder = additionalInfoRspSplitForSemi.CardHolder;
            }

            return ret;
        }
    }
}
