/*
 * COM-visible initiator choice, Customer or Merchant, with NotSet as the zero default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("81B33C9C-9FD8-445E-BFFD-43180CC58238")]
    public enum CofInitiator
    {
        NotSet,
        Customer,
        Merchant
    }
}
