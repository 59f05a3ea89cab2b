/*
 * COM-visible flag ordered NotSet, Yes, No, so Yes is 1 and No is 2.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("761F2284-DAAE-4A9C-A242-77D9F8DA3E38")]
    public enum FleetCardIndicate
    {
        NotSet,
        Yes,
        No
    }
}
