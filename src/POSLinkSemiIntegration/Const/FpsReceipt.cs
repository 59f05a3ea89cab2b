/*
 * COM-visible receipt choice: merchant only, customer only or none; NotSet is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("03099BD5-216B-4CD4-B7DE-9B338C69AAC1")]
    public enum FpsReceipt
    {
        NotSet,
        MerchantOnly,
        CustomerOnly,
        NoReceipt
    }
}
