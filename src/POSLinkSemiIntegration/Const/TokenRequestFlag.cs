/*
 * COM-visible token request flag; NotSet is 0, No is 1 and Yes is 2.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("E0A78B4C-1F2D-493D-81B0-B45D850C4BB0")]
    public enum TokenRequestFlag
    {
        NotSet,
        No,
        Yes
    }
}
