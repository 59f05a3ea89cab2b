/*
 * Packs host credentials into five slots joined by Common.ArrayPlaceSeparator: MID, service user,
 * service password, user name and password. The text then passes through
 * Common.RemoveUslessSeparator. A null request gives an empty string.
 */
namespace POSLinkCommon.Util
{
    internal class HostCredentialPacker
    {
        internal static string Pack(POSLinkSemiIntegration.Util.HostCredentialRequest request)
        {
            if (request == null)
            {
                return "";
            }

            string strTmp = "";

            string temp = "";
            temp += request.Mid;
            temp += Common.ArrayPlaceSeparator;

            temp += request.ServiceUser;
            temp += Common.ArrayPlaceSeparator;

            temp += request.ServicePassword;
            temp += Common.ArrayPlaceSeparator;

            temp += request.UserName;
            temp += Common.ArrayPlaceSeparator;

            // Password is the last slot and gets no separator of its own.
            temp += request.Password;

            string temp2 = "";
            temp2 += Common.ArrayPlaceSeparator;
            strTmp = Common.RemoveUslessSeparator(temp, temp2);
            return strTmp;
        }
    }
}
