/*
 * COM-visible transaction pattern (single, installment or recurring); NotSet is zero and the
 * default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("8410E5AF-57F2-4E6D-9D48-5DAC33CEEA05")]
    public enum MotoECommerceTransactionType
    {
        NotSet,
        SingleTransaction,
        Installment,
        RecurringTransaction
    }
}
