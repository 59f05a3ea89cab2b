using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin.Const
{
    /// <summary>
    /// How the card was read. UNDEFINED, 0, is unset.
    /// </summary>
    [ComVisible(true)]
    [Guid("119DC865-7EE2-505D-AADA-5941AB1396BF")]
    public enum EntryMode
    {
        UNDEFINED,
        MANUAL,
        SWIPE,
        CHIP,
        CONTACTLESS
    }
}
