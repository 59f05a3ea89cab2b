/*
 * COM-visible set of rental vehicle classes from Mini to Miscellaneous; NotSet takes 0 and is the
 * default. Values are implicit and sequential, so Mini is 1 and Miscellaneous is 33. Adding or
 * reordering members shifts the numbers exposed to COM.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("2639A368-9585-4C92-863F-D33E5EBB20EA")]
    public enum VehicleClassId
    {
        NotSet,
        Mini,
        Subcompact,
        Economy,
        Compact,
        Midsize,
        Intermediate,
        Standard,
        FullSize,
        Luxury,
        Premium,
        Minivan,
        TwelvePassengerVan,
        MovingVan,
        FifteenPassingVan,
        CargoVan,
        TwelveFootTruck,
        TwentyFootTruck,
        TwentyFourFootTruck,
        TwentySixFootTruck,
        Moped,
        Stretch,
        Regular,
        Unique,
        Exotic,
        SmallOrMediumTruck,
        LargeTruck,
        SmallSuv,
        MediumSuv,
        LargeSuv,
        ExoticSuv,
        FourWheelDrive,
        Special,
        Miscellaneous
    }
}
