/*
 * COM-visible list of card brands and fleet or private card networks. NotSet is 0 and the default.
 * Values are positional, so inserting a member before Other renumbers everything after it and
 * changes the integers COM clients see.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("EBFAEA2F-B520-43A9-BE96-EC5DF6B29599")]
    public enum CardType
    {
        NotSet,
        Visa,
        MasterCard,
        Amex,
        Discover,
        DinerClub,
        EnRoute,
        Jcb,
        RevolutionCard,
        VisaFleet,
        MasterCardFleet,
        FleetOne,
        Fleetwide,
        Fuelman,
        Gascard,
        Voyager,
        WrightExpress,
        Interac,
        Cup,
        Maestro,
        Sinclair,
        MotorCard,
        PrivateCard,
        Peaje1,
        Kress,
        Prepagopr,
        Adsg,
        Aee,
        FleetWay,
        FleetWay2,
        FleetWay3,
        FleetWay4,
        Dna,
        Other
    }
}
