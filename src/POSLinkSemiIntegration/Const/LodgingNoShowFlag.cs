/*
 * COM-visible lodging no-show flag; NotSet is 0, NotShow is 1 and Show is 2.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("0BFFD128-51E2-483E-B4BC-5FB4FD6BFF19")]
    public enum LodgingNoShowFlag
    {
        NotSet,
        NotShow,
        Show
    }
}
