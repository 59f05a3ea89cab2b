/*
 * COM-visible yes/no flag with NotSet at zero as the unassigned default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("34167B2D-AA35-4654-9BA3-EFC18BC392A4")]
    public enum AdditionalResponseDataFlag
    {
        NotSet,
        No,
        Yes
    }
}
