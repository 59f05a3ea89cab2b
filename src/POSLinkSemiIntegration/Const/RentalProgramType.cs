/*
 * COM-visible rental program types, from advance deposit to no-show charge; NotSet is 0 and
 * NoShowCharge is 6.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("F4263E4D-E9E6-4316-AB37-6F63B99E1B15")]
    public enum RentalProgramType
    {
        NotSet,
        AdvanceDeposit,
        AssuredReservation,
        DelayedCharge,
        ExpressService,
        NormalCharge,
        NoShowCharge
    }
}
