/*
 * COM-visible extra charge item kinds such as mileage, gas or late return; NotSet is the zero
 * default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("3D4BF126-81B7-4BC0-9094-83D7085C7B6E")]
    public enum ExtraChargeItemType
    {
        NotSet,
        Other,
        ExtraMileage,
        Gas,
        LateReturn,
        OneWayCharge,
        ParkingViolation
    }
}
