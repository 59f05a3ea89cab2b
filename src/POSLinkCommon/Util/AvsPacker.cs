/*
 * Packs the AVS zip code, address and second address line into three slots joined by
 * Common.ArrayPlaceSeparator, then passes the text through Common.RemoveUslessSeparator. A null
 * request gives an empty string.
 */
namespace POSLinkCommon.Util
{
    internal class AvsPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.AvsRequest request)
        {
            if (request == null)
            {
                return "";
            }

            string strTmp = "";

            //0	// ZipCode
            string temp = "";
            temp += request.ZipCode;
            temp += Common.ArrayPlaceSeparator;

            //1	// Address
            temp += request.Address;
            temp += Common.ArrayPlaceSeparator;

            //2	// Address2
            temp += request.Address2;

            // Address2 goes last, with no separator of its own.
            string temp2 = "";
            temp2 += Common.ArrayPlaceSeparator;
            strTmp = Common.RemoveUslessSeparator(temp, temp2);

            return strTmp;
        }

    }
}
