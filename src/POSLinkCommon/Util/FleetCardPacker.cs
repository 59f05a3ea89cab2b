/*
 * Packs fleet-card prompts as KEY=value entries in a fixed order, each followed by
 * Common.ArrayPlaceSeparator, and then trims off the final separator. Only string fields that are
 * non-null and non-empty are written, so the output has no empty slots and values are identified
 * by key. Product data is nested as a PASSTHRUDATA entry built by FleetDataPacker. The vehicle
 * usage code is written through a Common converter. A null request, or one with nothing set, gives
 * an empty string.
 */
using System;
using StringBuilder = System.Text.StringBuilder;

namespace POSLinkCommon.Util
{
    internal class FleetCardPacker
    {
        /// <summary>
        /// Example: Odometer 1200 and DriverId D7, with everything else unset, give ODOMETER=1200,
        /// a separator, then DRIVERID=D7. No separator follows the last entry.
        /// </summary>
        internal static string Pack(POSLinkSemiIntegration.Util.FleetCardRequest request)
        {
            // A null request returns an empty string right away; the property reads below would
            // otherwise throw.
            if (request == null)
            {
                return "";
            }

            string strTmp = "";

            string temp = "";
            // IsNullOrEmpty is used rather than a plain null check, so an empty string counts as
            // unset and its key is left out.
            if (!string.IsNullOrEmpty(request.Odometer))
            {
                temp += "ODOMETER=";
                temp += request.Odometer;
                temp += Common.ArrayPlaceSeparator;
            }

            if (!string.IsNullOrEmpty(request.VehicleNumber))
            {
                temp += "VEHICLENO=";
                temp += request.VehicleNumber;
                temp += Common.ArrayPlaceSeparator;
            }

            if (!string.IsNullOrEmpty(request.JobNumber))
            {
                temp += "JOBNO=";
                temp += request.JobNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.DriverId))
            {
                temp += "DRIVERID=";
                temp += request.DriverId;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.EmployeeNumber))
            {
                temp += "EMPLOYEENO=";
                temp += request.EmployeeNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.LicenseNumber))
            {
                temp += "LICENSENO=";
                temp += request.LicenseNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            // JobId is a separate property from JobNumber and has its own key. Likewise, UserId
            // and VehicleId below are separate from DriverId and VehicleNumber.
            if (!string.IsNullOrEmpty(request.JobId))
            {
                temp += "JOBID=";
                temp += request.JobId;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.DepartmentNumber))
            {
                temp += "DEPARTMENTNO=";
                temp += request.DepartmentNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.CustomerData))
            {
                temp += "CUSTOMERDATA=";
                temp += request.CustomerData;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.UserId))
            {
                temp += "USERID=";
                temp += request.UserId;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.VehicleId))
            {
                temp += "VEHICLEID=";
                temp += request.VehicleId;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.FleetPromptCode))
            {
                temp += "FLEETPROMPTCODE=";
                temp += request.FleetPromptCode;
                temp += Common.ArrayPlaceSeparator;
            }

            // This is a null check only. An empty, non-null array still writes PASSTHRUDATA= with
            // an empty value, because FleetDataPacker returns an empty string for it. A non-empty
            // array gives PASSTHRUDATA=FLEET: followed by the products.
            if (request.FleetProductData != null)
            {
                temp += "PASSTHRUDATA=";
                temp += FleetDataPacker.Pack(request.FleetProductData);
                temp += Common.ArrayPlaceSeparator;
            }

            // NotSet marks a usage code that isn't set; only other values are written.
            if (request.VehicleUsageCode != POSLinkSemiIntegration.Const.VehicleUsageCode.NotSet)
            {
                temp += "VEHICLEUSAGECODE=";
                // The converter's output is written even if it is empty, since only NotSet is
                // filtered out. Any other value always adds the key.
                temp += Common.ParseVehicleUsageCodeToString(request.VehicleUsageCode);
                temp += Common.ArrayPlaceSeparator;
            }
            
            // Hubometer and the maintenance, PO, reefer, restriction, trailer, trip and unit
            // fields below follow the same non-empty rule and appear in this order.
            if (!string.IsNullOrEmpty(request.Hubometer))
            {
                temp += "HUBOMETER=";
                temp += request.Hubometer;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.MaintenanceId))
            {
                temp += "MAINTENANCEID=";
                temp += request.MaintenanceId;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.FleetPoNumber))
            {
                temp += "FLEETPONUMBER=";
                temp += request.FleetPoNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.ReeferHours))
            {
                temp += "REEFERHOURS=";
                temp += request.ReeferHours;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.RestrictionCode))
            {
                temp += "RESTRICTIONCODE=";
                temp += request.RestrictionCode;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.TrailerId))
            {
                temp += "TRAILERID=";
                temp += request.TrailerId;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.TripNumber))
            {
                temp += "TRIPNUMBER=";
                temp += request.TripNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.UnitId))
            {
                temp += "UNITID=";
                temp += request.UnitId;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.AdditionalFleetData1))
            {
                temp += "ADDITIONALFLEETDATA1=";
                temp += request.AdditionalFleetData1;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.AdditionalFleetData2))
            {
                temp += "ADDITIONALFLEETDATA2=";
                temp += request.AdditionalFleetData2;
                temp += Common.ArrayPlaceSeparator;
            }
            
            // VehicleNumber was already written above as VEHICLENO. This block writes the same
            // value again under VEHICLENUMBER, so a set vehicle number appears under both keys.
            // JobNumber, EmployeeNumber, LicenseNumber and DepartmentNumber below are likewise
            // written a second time under their long key names.
            if (!string.IsNullOrEmpty(request.VehicleNumber))
            {
                temp += "VEHICLENUMBER=";
                temp += request.VehicleNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.JobNumber))
            {
                temp += "JOBNUMBER=";
                temp += request.JobNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.EmployeeNumber))
            {
                temp += "EMPLOYEENUMBER=";
                temp += request.EmployeeNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.LicenseNumber))
            {
                temp += "LICENSENUMBER=";
                temp += request.LicenseNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            if (!string.IsNullOrEmpty(request.DepartmentNumber))
            {
                temp += "DEPARTMENTNUMBER=";
                temp += request.DepartmentNumber;
                temp += Common.ArrayPlaceSeparator;
            }
            
            // Every entry ends with a separator, so dropping the last character removes the
            // trailing one. When nothing was written, temp is empty and is returned unchanged.
            if (temp.EndsWith(Common.ArrayPlaceSeparator, StringComparison.Ordinal))
            {
                temp = temp.Substring(0, temp.Length - 1);
            }
            strTmp = temp;
            return strTmp;
        }
    }
}
