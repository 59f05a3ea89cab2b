/*
 * COM-visible choice of whether the tip is entered on the terminal; NotSet is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("542E2DE8-9BD5-4D44-A463-A995F441CB8D")]
    public enum TipRequestFlag
    {
        NotSet,
        NotNeedEnterTipOnTerminal,
        NeedEnterTipOnTerminal
    }
}
