/*
 * COM-visible EBT count categories covering benefits, eWIC and voucher kinds; NotSet is zero and
 * Voucher is 7.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("3F4B257B-5F32-4196-A5FB-23FA12E48DBB")]
    public enum EbtCountType
    {
        NotSet,
        CashBenefits,
        FoodStamp,
        Ewic,
        EwicVoucher,
        CashVoucher,
        FoodStampVoucher,
        Voucher
    }
}
