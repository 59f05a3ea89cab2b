/*
 * Packs transaction behavior settings as KEY=value pairs, each closed by U+001F, from three
 * optional request objects. Up to thirteen pairs come from TransactionBehaviorRequest in fixed
 * order, followed by FORCECC from CommercialRequest and FORCEFSA from FsaData. Each value is
 * produced twice, once for the emptiness test and once for writing, through Common enum converters
 * or the bitmap packers. An empty result drops the pair.
 */
using POSLinkSemiIntegration.Util;
using System;

namespace POSLinkCommon.Util
{
    internal class TransactionBehaviorVisa1Packer
    {
        /// <summary>
        /// This is the source for the first thirteen pairs; when it is null, all of those pairs are
        /// skipped.
        /// </summary>
        internal TransactionBehaviorRequest TransactionBehaviorRequest { get; set; }

        internal FsaData FsaData { get; set; }

        internal CommercialRequest CommercialRequest { get; set; }

        internal string Pack()
        {
            string ret = "";

            if (TransactionBehaviorRequest != null)
            {
                if (!String.IsNullOrEmpty(Common.ParseTipRequestFlagToString(TransactionBehaviorRequest.TipRequestFlag)))
                {
                    ret += "TIPREQ=";
                    ret += Common.ParseTipRequestFlagToString(TransactionBehaviorRequest.TipRequestFlag);
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(Common.ParseStatusReportFlagToString(TransactionBehaviorRequest.StatusReportFlag)))
                {
                    ret += "REPORTSTATUS=";
                    ret += Common.ParseStatusReportFlagToString(TransactionBehaviorRequest.StatusReportFlag);
                    ret += "\u001F";
                }

                // CardTypeBitmapPacker is called twice, and the pair is written only if its result
                // is non-empty; EntryModeBitmapPacker below follows the same pattern.
                if (!String.IsNullOrEmpty(CardTypeBitmapPacker.Pack(TransactionBehaviorRequest.AcceptedCardType)))
                {
                    ret += "CARDTYPEBITMAP=";
                    ret += CardTypeBitmapPacker.Pack(TransactionBehaviorRequest.AcceptedCardType);
                    ret += "\u001F";
                }

                // ProgramBitmapPacker returns "" only for a null ProgramPromptsFlag and otherwise
                // pads to at least eight characters. DISPROGPROMPTS therefore appears exactly when
                // ProgramPromptsFlag is set.
                if (!String.IsNullOrEmpty(ProgramBitmapPacker.Pack(TransactionBehaviorRequest.ProgramPromptsFlag)))
                {
                    ret += "DISPROGPROMPTS=";
                    ret += ProgramBitmapPacker.Pack(TransactionBehaviorRequest.ProgramPromptsFlag);
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(EntryModeBitmapPacker.Pack(TransactionBehaviorRequest.EntryMode)))
                {
                    ret += "ENTRYMODEBITMAP=";
                    ret += EntryModeBitmapPacker.Pack(TransactionBehaviorRequest.EntryMode);
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(Common.ParseReceiptPrintFlagToString(TransactionBehaviorRequest.ReceiptPrintFlag)))
                {
                    ret += "RECEIPTPRINT=";
                    ret += Common.ParseReceiptPrintFlagToString(TransactionBehaviorRequest.ReceiptPrintFlag);
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(Common.ParseCardPresentModeToString(TransactionBehaviorRequest.CardPresentMode)))
                {
                    ret += "CPMODE=";
                    ret += Common.ParseCardPresentModeToString(TransactionBehaviorRequest.CardPresentMode);
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(Common.ParseDebitNetworkToString(TransactionBehaviorRequest.DebitNetwork)))
                {
                    ret += "DEBITNETWORK=";
                    ret += Common.ParseDebitNetworkToString(TransactionBehaviorRequest.DebitNetwork);
                    ret += "\u001F";
                }

                if (!String.IsNullOrEmpty(Common.ParseUserLanguageToString(TransactionBehaviorRequest.UserLanguage)))
                {
                    ret += "USERLANGUAGE=";
                    ret += Common.ParseUserLanguageToString(TransactionBehaviorRequest.UserLanguage);
                    ret += "\u001F";
                }

                // ADDLRSPDATAREQUEST and ACCESSIBILITYPINPAD follow the same rule as the other
                // converters: the converted text must be non-empty.
                if (!string.IsNullOrEmpty(Common.ParseAdditionalResponseDataFlagToString(TransactionBehaviorRequest.AdditionalResponseDataFlag)))
                {
                    ret += "ADDLRSPDATAREQUEST=";
                    ret += Common.ParseAdditionalResponseDataFlagToString(TransactionBehaviorRequest.AdditionalResponseDataFlag);
                    ret += "\u001F";
                }

                if (!string.IsNullOrEmpty(Common.ParseAccessibilityPinPadToString(TransactionBehaviorRequest.AccessibilityPinPad)))
                {
                    ret += "ACCESSIBILITYPINPAD=";
                    ret += Common.ParseAccessibilityPinPadToString(TransactionBehaviorRequest.AccessibilityPinPad);
                    ret += "\u001F";
                }

                // TransactionPromptBitmapPacker likewise returns "" only for null and otherwise
                // pads to at least 32 characters. DISTRANSPROMPTS is therefore written whenever
                // TransactionPromptBitmap is non-null.
                if (!String.IsNullOrEmpty(TransactionPromptBitmapPacker.Pack(TransactionBehaviorRequest.TransactionPromptBitmap)))
                {
                    ret += "DISTRANSPROMPTS=";
                    ret += TransactionPromptBitmapPacker.Pack(TransactionBehaviorRequest.TransactionPromptBitmap);
                    ret += "\u001F";
                }

                if (!string.IsNullOrEmpty(Common.ParseGiftCardIndicatorToString(TransactionBehaviorRequest.GiftCardIndicator)))
                {
                    ret += "GIFTCARDINDICATOR=";
                    ret += Common.ParseGiftCardIndicatorToString(TransactionBehaviorRequest.GiftCardIndicator);
                    ret += "\u001F";
                }
            }

            // CommercialRequest and FsaData are checked independently of
            // TransactionBehaviorRequest, so FORCECC and FORCEFSA can appear even when
            // TransactionBehaviorRequest is null.
            if (CommercialRequest != null && !String.IsNullOrEmpty(Common.ParseForceCcToString(CommercialRequest.ForceCc)))
            {
                ret += "FORCECC=";
                ret += Common.ParseForceCcToString(CommercialRequest.ForceCc);
                ret += "\u001F";
            }

            if (FsaData != null && !String.IsNullOrEmpty(Common.ParseForceFsaToString(FsaData.ForceFsa)))
            {
                ret += "FORCEFSA=";
                ret += Common.ParseForceFsaToString(FsaData.ForceFsa);
                ret += "\u001F";
            }

            // Unlike RestaurantPacker and SignaturePacker, this method removes no separator, so
            // callers receive the string with its final U+001F.
            return ret;
        }
    }
}
