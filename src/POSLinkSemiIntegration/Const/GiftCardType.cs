/*
 * COM-visible gift card value kind, custom or predetermined, with NotSet as zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("4A7375C1-CD3D-492F-AFA0-EB8359558FBC")]
    public enum GiftCardType
    {
        NotSet,
        CustomValueGiftCard,
        PredetermineValueGiftCard
    }
}
