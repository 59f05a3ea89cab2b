/*
 * COM-visible primary charge categories from lodging to golf; NotSet is the zero default, Other is
 * 1 and Golf is 9.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("D253DA87-D09D-426F-8D55-A0DFBEE65035")]
    public enum PrimaryChargeType
    {
        NotSet,
        Other,
        LodgingOrHotel,
        Restaurant,
        GiftShop,
        Spa,
        BeautyServices,
        ConventionFee,
        Tennis,
        Golf
    }
}
