/*
 * COM-visible return reason, general return or adjustment; NotSet is the zero default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("B4A3E442-0FF9-43C8-96FC-01B1CA0C2C34")]
    public enum HostGatewayReturnReason
    {
        NotSet,
        GeneralReturn,
        Adjustment
    }
}
