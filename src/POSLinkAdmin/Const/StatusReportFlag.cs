using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin.Const
{
    /// <summary>
    /// Whether the terminal sends status reports while a transaction runs. UNDEFINED, 0, is unset.
    /// </summary>
    [ComVisible(true)]
    [Guid("BA5696AD-DF26-5D67-8492-E969CC850B87")]
    public enum StatusReportFlag
    {
        UNDEFINED,
        ENABLED
    }
}
