/*
 * COM-visible debit capability flag; NotSet is zero, Capable is one and NotCapable is two.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("7431D18D-1CD4-4101-B90B-717096251885")]
    public enum DebitCapable
    {
        NotSet,
        Capable,
        NotCapable
    }
}
