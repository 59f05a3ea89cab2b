/*
 * COM-visible card program categories (regular, commercial, FSA and fleet); NotSet is zero and the
 * default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("1413B99C-6842-4BE1-8571-3668AABCA179")]
    public enum CardProgramType
    {
        NotSet,
        RegularCard,
        CommercialCard,
        FsaCard,
        FleetCard
    }
}
