/*
 * COM-visible vehicle usage, private or business, with NotSet as the zero default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("0681DD5E-0386-4447-BE61-3B95523A0CB2")]
    public enum VehicleUsageCode
    {
        NotSet,
        Private,
        Business
    }
}
