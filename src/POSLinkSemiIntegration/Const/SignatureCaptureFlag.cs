/*
 * COM-visible signature capture switch; NotSet is 0, NotCapture is 1 and Capture is 2.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("3E70B0D7-B2D9-45AB-828F-7043D0902E1F")]
    public enum SignatureCaptureFlag
    {
        NotSet,
        NotCapture,
        Capture
    }
}
