using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin.Const
{
    /// <summary>
    /// The language the terminal shows to the cardholder. UNDEFINED, 0, leaves the terminal's own; no other member is used yet.
    /// </summary>
    [ComVisible(true)]
    [Guid("8187E3A8-3EAA-595E-BF58-7E72F28D31B2")]
    public enum UserLanguage
    {
        UNDEFINED
    }
}
