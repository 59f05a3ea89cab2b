/*
 * COM-visible tender used for a gift card; NotSet is zero, Unknown is 1 and Cash is 5.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("99EEF77C-C9C8-4F33-A2C1-3CEA22A41FE7")]
    public enum GiftTenderType
    {
        NotSet,
        Unknown,
        CreditCard,
        DebitCard,
        Check,
        Cash
    }
}
