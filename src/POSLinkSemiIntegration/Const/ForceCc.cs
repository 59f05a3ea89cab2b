/*
 * COM-visible flag ordered NotSet, No, Yes, so No is 1 and Yes is 2.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("3CF5184F-D7D1-46E3-AAD3-63C4CD85463B")]
    public enum ForceCc
    {
        NotSet,
        No,
        Yes
    }
}
