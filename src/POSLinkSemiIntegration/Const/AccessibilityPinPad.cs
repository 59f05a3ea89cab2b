/*
 * COM-visible accessibility PIN pad state; NotSet is zero and the default, followed by NotSupport,
 * On and Off.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("110F85E0-EF78-4795-8C7A-B59A3DA11CD3")]
    public enum AccessibilityPinPad
    {
        NotSet,
        NotSupport,
        On,
        Off
    }
}
