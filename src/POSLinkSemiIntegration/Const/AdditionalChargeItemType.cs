/*
 * COM-visible kinds of additional charge items; NotSet, at zero, is the default, Other is 1, and
 * named categories follow.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{ 
    [ComVisible(true)]
    [Guid("46BB586C-E2E4-4CE7-876D-3FEB7EAF4ECE")]
    public enum AdditionalChargeItemType
    {
        NotSet,
        Other,
        GiftShop,
        Laundry,
        MiniBar,
        Restaurant,
        Telephone
    }
}
