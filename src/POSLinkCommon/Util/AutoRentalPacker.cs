/*
 * Packs auto-rental details into a positional string of 24 slots joined by
 * Common.ArrayPlaceSeparator, from agreement number to the extra-charges amount. Rental program
 * type and vehicle class go through Common converters. MakeExtraChargeItemsInfo packs the
 * extra-charge item list into a single slot using ExtraChargeItemPacker. The result then passes
 * through Common.RemoveUslessSeparator.
 */
using System;

namespace POSLinkCommon.Util
{
    internal class AutoRentalPacker
    {
        /// <summary>
        /// Returns an empty string for a null request. Every slot except the last gets a separator
        /// even when its value is null or empty, so positions never shift. For example, leaving
        /// DailyRate unset still places RentalDuration in slot 2.
        /// </summary>
        internal static string Pack(POSLinkSemiIntegration.Util.AutoRental request)
        {
            if (request == null)
            {
                return "";
            }

            // preHeaderData is empty, so the output starts directly with the agreement number.
            string preHeaderData = "";
            string strTmp = "";

            // 0  // AgreementNumber
            string temp = preHeaderData;
            temp += request.AgreementNumber;
            temp += Common.ArrayPlaceSeparator;

            // 1 // DailyRate
            temp += request.DailyRate;
            temp += Common.ArrayPlaceSeparator;

            // 2 // RentalDuration
            temp += request.RentalDuration;
            temp += Common.ArrayPlaceSeparator;

            // 3 // InsuranceAmount
            temp += request.InsuranceAmount;
            temp += Common.ArrayPlaceSeparator;

            // 4 // MilesAllocated
            temp += request.MilesAllocated;
            temp += Common.ArrayPlaceSeparator;

            // 5 // MileRate
            temp += request.MileRate;
            temp += Common.ArrayPlaceSeparator;

            // 6 // Name
            temp += request.Name;
            temp += Common.ArrayPlaceSeparator;

            // 7 // DriverLicenseNumber
            temp += request.DriverLicenseNumber;
            temp += Common.ArrayPlaceSeparator;

            // 8 // RentalProgramType
            temp += Common.ParseRentalProgramTypeToString(request.RentalProgramType);
            temp += Common.ArrayPlaceSeparator;

            // 9 // PickupLocationName
            temp += request.PickupLocationName;
            temp += Common.ArrayPlaceSeparator;

            // 10 // PickupCity
            temp += request.PickupCity;
            temp += Common.ArrayPlaceSeparator;

            // 11 // PickupState
            temp += request.PickupState;
            temp += Common.ArrayPlaceSeparator;

            // 12 // PickupCountryCode
            temp += request.PickupCountryCode;
            temp += Common.ArrayPlaceSeparator;

            // 13 // PickupDatetime
            temp += request.PickupDatetime;
            temp += Common.ArrayPlaceSeparator;

            // 14 // ReturnLocation
            temp += request.ReturnLocation;
            temp += Common.ArrayPlaceSeparator;

            // 15 // ReturnCity
            temp += request.ReturnCity;
            temp += Common.ArrayPlaceSeparator;

            // 16 // ReturnState
            temp += request.ReturnState;
            temp += Common.ArrayPlaceSeparator;

            // 17 // ReturnCountryCode
            temp += request.ReturnCountryCode;
            temp += Common.ArrayPlaceSeparator;

            // 18 // ReturnDatetime
            temp += request.ReturnDatetime;
            temp += Common.ArrayPlaceSeparator;            

            // 19 // TotalMiles
            temp += request.TotalMiles;
            temp += Common.ArrayPlaceSeparator;

            // 20 // CustomerTaxId
            temp += request.CustomerTaxId;
            temp += Common.ArrayPlaceSeparator;

            // 21 // VehicleClassId
            temp += Common.ParseVehicleClassIdToString(request.VehicleClassId);
            temp += Common.ArrayPlaceSeparator;

            // 22 // ExtraChargeItems
            temp += MakeExtraChargeItemsInfo(request);
            // The whole extra-charge list occupies slot 22 alone. Items inside it are split by a
            // bar rather than by the array separator, so they never add top-level slots.
            temp += Common.ArrayPlaceSeparator;

            // 23 // LastExtraChargeAmount
            temp += request.ExtraChargesAmount;
            
            // Slot 23 is appended without a trailing separator before the cleanup call.
            string strUselessSeparator = "";
            strUselessSeparator += Common.ArrayPlaceSeparator;
            strTmp = Common.RemoveUslessSeparator(temp, strUselessSeparator);
            
            return strTmp;
        }

        /// <summary>
        /// Joins each item's type,amount text with a bar, placed before every item but the first. A
        /// null or empty array gives an empty string. A null element packs to an empty string but
        /// still gets its bar, so items a, null, b become a||b and the item count stays visible.
        /// For example, two items with amounts 10 and 5 give T1,10|T2,5, where T1 and T2 are
        /// whatever ParseExtraChargeItemTypeToString returns.
        /// </summary>
        private static string MakeExtraChargeItemsInfo(POSLinkSemiIntegration.Util.AutoRental request)
        {
            if (request.ExtraChargeItems == null || request.ExtraChargeItems.Length == 0)
            {
                return "";
            }

            String strTmp = "";
            for (int i = 0; i < request.ExtraChargeItems.Length; i++)
            {
                if (i != 0)
                {
                    strTmp += "|";
                }
                strTmp += ExtraChargeItemPacker.Pack(request.ExtraChargeItems[i]);
            }

            return strTmp;
        }

    }
}
