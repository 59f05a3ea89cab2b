using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin.Const
{
    /// <summary>
    /// The payment kind a command or record belongs to. UNDEFINED, 0, is unset; ALL asks for every kind at once.
    /// </summary>
    [ComVisible(true)]
    [Guid("925BD3FB-5C7C-5D7E-8EAD-07B9BA6B962B")]
    public enum EdcType
    {
        UNDEFINED,
        ALL,
        CREDIT,
        DEBIT,
        EBT,
        GIFT,
        LOYALTY,
        CASH,
        REGULAR_EDC
    }
}
