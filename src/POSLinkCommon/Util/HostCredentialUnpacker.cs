/*
 * Reads HostTid from a 0x1F-separated host credential string into a HostCredentialResponse.
 */
using System;
using POSLinkSemiIntegration.Util;

namespace POSLinkCommon.Util
{
    internal class HostCredentialUnpacker
    {
        #region Host Credential response
        internal static HostCredentialResponse Unpack(String strHostCredentialUnpackerInfo)
        {
            const char separator = (char)0x1F;
            const int maxArrayLength = 1;

            HostCredentialResponse hostCredentialResponse = new HostCredentialResponse();
            string[] strArrayHostCredentialInfo = Common.FillStringArray(strHostCredentialUnpackerInfo.Split(separator), maxArrayLength);

            // Only the first slot is used, so anything after the first 0x1F separator is ignored.
            hostCredentialResponse.HostTid = strArrayHostCredentialInfo[0];

            return hostCredentialResponse;
        }

        #endregion
    }
}
