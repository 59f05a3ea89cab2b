/*
 * Packs three signature settings as SIGN=, SIGNUPLOAD= and GETSIGN= pairs joined by U+001F,
 * converting each flag to text through Common. A flag whose text form is empty is left out, and a
 * null request gives an empty string.
 */
using POSLinkSemiIntegration.Util;
using System;

namespace POSLinkCommon.Util
{
    internal class SignaturePacker
    {
        internal static string Pack(SignatureRequest request)
        {
            string ret = "";
            if (request is null)
            {
                return ret;
            }

            if (!String.IsNullOrEmpty(Common.ParseSignatureCaptureFlagToString(request.SignatureCaptureFlag)))
            {
                ret += "SIGN=";
                ret += Common.ParseSignatureCaptureFlagToString(request.SignatureCaptureFlag);
                ret += "\u001F";
            }

            if (!String.IsNullOrEmpty(Common.ParseSignatureUploadFlagToString(request.SignatureUploadFlag)))
            {
                ret += "SIGNUPLOAD=";
                ret += Common.ParseSignatureUploadFlagToString(request.SignatureUploadFlag);
                ret += "\u001F";
            }

            if (!String.IsNullOrEmpty(Common.ParseSignatureAcquireFlagToString(request.SignatureAcquireFlag)))
            {
                ret += "GETSIGN=";
                ret += Common.ParseSignatureAcquireFlagToString(request.SignatureAcquireFlag);
                ret += "\u001F";
            }

            // The final separator is removed, so a request with only a capture flag yields "SIGN="
            // followed by its text and nothing after it.
            if (ret.EndsWith("\u001F", StringComparison.Ordinal))
            {
                ret = ret.Substring(0, ret.Length - 1);
            }

            return ret;
        }
    }
}
