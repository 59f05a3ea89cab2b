/*
 * Turns a card-type bitmap request into a string of flag characters, one Common.ParseBoolToString
 * result per card brand in a fixed order. The brand flags are padded with "0" up to 30 characters,
 * and then the gift/loyalty and other flags follow. A null request gives an empty string.
 */
using StringBuilder = System.Text.StringBuilder;

namespace POSLinkCommon.Util
{
    internal class CardTypeBitmapPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.CardTypeBitmap request)
        {
            if (request == null)
            {
                return "";
            }

            string cardTypeInfoOutput = "";
            // Each brand is identified only by its position in the output, so reordering these
            // lines changes the meaning of the string.
            cardTypeInfoOutput += Common.ParseBoolToString(request.Visa, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.MasterCard, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Amex, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Discover, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.DinerClub, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.EnRoute, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Jcb, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.RevolutionCard, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.VisaFleet, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.MasterCardFleet, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.FleetOne, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Fleetwide, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Fuelman, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Gascard, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Voyager, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.WrightExpress, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Interac, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Cup, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Maestro, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Sinclair, false);
            // Padding puts GiftOrLoyalty and Other at fixed positions after a 30-character block.
            // If each flag yields one character, the 20 brand flags plus 10 zeros make 30, and the
            // last two flags become characters 31 and 32. When the block is already 30 or longer,
            // count is zero or negative and nothing is added.
            int count = 30 - cardTypeInfoOutput.Length;
            if (cardTypeInfoOutput.Length < 30)
            {
                for (int i = 0; i < count; i++)
                {
                    cardTypeInfoOutput += "0";
                }
            }            
            cardTypeInfoOutput += Common.ParseBoolToString(request.GiftOrLoyalty, false);
            cardTypeInfoOutput += Common.ParseBoolToString(request.Other, false);

            return cardTypeInfoOutput;
        }

    }
}
