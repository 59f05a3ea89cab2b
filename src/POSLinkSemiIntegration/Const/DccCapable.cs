/*
 * COM-visible DCC capability flag with NotSet as the zero default value.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("80663716-C9DA-4574-85F8-ECB8697A1589")]
    public enum DccCapable
    {
        NotSet,
        Capable,
        NotCapable
    }
}
