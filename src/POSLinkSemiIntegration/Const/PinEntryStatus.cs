/*
 * COM-visible PIN outcome, bypassed or verified, with NotSet at zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("F2B61F34-80CE-4BE4-B3C3-8818B0152F8A")]
    public enum PinEntryStatus
    {
        NotSet,
        PinBypassed,
        PinVerified
    }
}
