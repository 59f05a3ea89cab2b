/*
 * COM-visible on/off switch; NotSet is zero, then Off at 1 and On at 2.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("581E4A3B-3BF1-4CF7-BE21-F9D02B64F591")]
    public enum EnableCardUniqueIdentifier
    {
        NotSet,
        Off,
        On
    }
}
