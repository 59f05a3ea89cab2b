/*
 * Maps a 0x1F-separated address verification string to an AvsResponse by position: approval code,
 * message, ZIP code and two address lines.
 */
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class AvsUnpacker
    {
        internal static AvsResponse Unpack(string strAvsInfo)
        {
            const char separator = (char)0x1F;
            const int maxArrayLength = 5;

            AvsResponse avsResponse = new AvsResponse();
            // Five slots are read, so shorter input relies on FillStringArray to supply five
            // entries.
            string[] strArrayAvsInfo = Common.FillStringArray(strAvsInfo.Split(separator), maxArrayLength);

            avsResponse.AvsApprovalCode = strArrayAvsInfo[0];
            avsResponse.AvsMessage = strArrayAvsInfo[1];
            avsResponse.ZipCode = strArrayAvsInfo[2];
            avsResponse.Address1 = strArrayAvsInfo[3];
            avsResponse.Address2 = strArrayAvsInfo[4];

            return avsResponse;
        }

    }
}
