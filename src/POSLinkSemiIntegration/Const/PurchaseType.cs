/*
 * COM-visible purchase type; NotSet at zero is distinct from None at 1.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("87B76945-BE0D-4E21-9B15-E4534DAC3011")]
    public enum PurchaseType
    {
        NotSet,
        None,
        QuasiCash
    }
}
