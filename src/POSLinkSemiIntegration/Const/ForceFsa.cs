/*
 * COM-visible flag with NotSet at 0, No at 1 and Yes at 2.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("7A204001-4426-4DBB-AC2A-405E5F54F67F")]
    public enum ForceFsa
    {
        NotSet,
        No,
        Yes
    }
}
