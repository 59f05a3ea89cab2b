/*
 * COM-visible indicator with only NotSet, at zero, and Yes, at one.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("6B634F6C-53AF-4807-981A-4CC023DE3000")]
    public enum CofIndicator
    {
        NotSet,
        Yes
    }
}
