/*
 * Packs the nineteen prompt flags of a TransactionPromptBitmap into one string through
 * Common.ParseBoolToString, in fixed order from ConfirmTotalAmount to ExpiryDatePrompt, then pads
 * with "1" to 32 characters. A null request gives an empty string.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class TransactionPromptBitmapPacker
    {
        internal static string Pack(TransactionPromptBitmap request)
        {
            string ret = "";
            if (request is null)
            {
                return ret;
            }

            // Order sets position: if each flag gives one character, ConfirmTotalAmount is
            // character 1 and ExpiryDatePrompt is character 19. Inserting a flag earlier in the
            // list shifts every later position.
            ret += Common.ParseBoolToString(request.ConfirmTotalAmount, true);
            ret += Common.ParseBoolToString(request.ConfirmSurchargeAmount, true);
            ret += Common.ParseBoolToString(request.ConfirmVoidTransaction, true);
            ret += Common.ParseBoolToString(request.AvsAddress, true);
            ret += Common.ParseBoolToString(request.AvsZip, true);
            ret += Common.ParseBoolToString(request.Tax, true);
            ret += Common.ParseBoolToString(request.Cvv, true);
            ret += Common.ParseBoolToString(request.Cashback, true);
            ret += Common.ParseBoolToString(request.ClerkOrServerId, true);
            ret += Common.ParseBoolToString(request.OrderNumberOrPoNumber, true);
            ret += Common.ParseBoolToString(request.InvoiceNumber, true);
            ret += Common.ParseBoolToString(request.DebitAccount, true);
            ret += Common.ParseBoolToString(request.GiftCvdOrPin, true);
            ret += Common.ParseBoolToString(request.GiftTenderType, true);
            ret += Common.ParseBoolToString(request.GiftSaleMode, true);
            ret += Common.ParseBoolToString(request.ShiftId, true);
            ret += Common.ParseBoolToString(request.TableNumber, true);
            ret += Common.ParseBoolToString(request.GuestNumber, true);
            ret += Common.ParseBoolToString(request.ExpiryDatePrompt, true);

            // With one character per flag, the 19 characters get 13 "1"s appended to reach 32. A
            // result that is already 32 characters or longer is left as is.
            if (ret.Length < 32)
            {
                int lenTemp = 32 - ret.Length;

                for (int i = 0; i < lenTemp; i++)
                {
                    ret += "1";
                }
            }

            return ret;
        }
    }
}
