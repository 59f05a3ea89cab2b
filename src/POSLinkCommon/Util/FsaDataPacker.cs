/*
 * Writes FSA amounts as one PASSTHRUDATA=FSA: entry listing all eight categories in a fixed order,
 * as Name,amount pairs joined by a bar.
 */
namespace POSLinkCommon.Util
{
    internal class FsaDataPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.FsaData fsaData)
        {
            // Returns an empty string when fsaData is null or IsAmountEmpty returns true.
            // Otherwise every category is written, even unset ones. For example, with
            // HealthCareAmount 100 and the other amounts empty, the text starts
            // PASSTHRUDATA=FSA:HealthCare,100|Rx,|Vision, and ends with OverTheCounter, followed
            // by nothing after the comma.
            if (fsaData == null || fsaData.IsAmountEmpty())
            {
                return "";
            }

            string temp = "PASSTHRUDATA=";
            temp += "FSA:";

            temp += "HealthCare";
            temp += ",";
            temp += fsaData.HealthCareAmount;
            temp += "|";

            temp += "Rx";
            temp += ",";
            temp += fsaData.RxAmount;
            temp += "|";

            temp += "Vision";
            temp += ",";
            temp += fsaData.VisionAmount;
            temp += "|";

            temp += "Dental";
            temp += ",";
            temp += fsaData.DentalAmount;
            temp += "|";

            temp += "Clinical";
            temp += ",";
            temp += fsaData.ClinicalAmount;
            temp += "|";

            temp += "CoPay";
            temp += ",";
            temp += fsaData.CopayAmount;
            temp += "|";

            temp += "Transit";
            temp += ",";
            temp += fsaData.TransitAmount;
            temp += "|";

            temp += "OverTheCounter";
            temp += ",";
            temp += fsaData.OverTheCounterAmount;

            return temp;
        }
    }
}
