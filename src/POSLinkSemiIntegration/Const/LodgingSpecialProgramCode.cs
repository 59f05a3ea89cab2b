/*
 * COM-visible lodging special program codes; NotSet is the zero default, Other is 1 and
 * ExpressCheckOutService is 5.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("FD87B2BA-3BD8-43A8-8126-22F33BF14E39")]
    public enum LodgingSpecialProgramCode
    {
        NotSet,
        Other,
        AssuredReservation,
        DelayedCharge,
        AdvancedDeposit,
        ExpressCheckOutService
    }
}
