/*
 * COM-visible purchased or not purchased marker; NotSet is the zero default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("83545B8D-694D-468C-9882-8B15E065B320")]
    public enum GiftCardIndicator
    {
        NotSet,
        NotPurchased,
        Purchased
    }
}
