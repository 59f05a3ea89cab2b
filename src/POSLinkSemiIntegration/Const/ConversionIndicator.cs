/*
 * COM-visible currency conversion outcome: merchant currency, card currency, or a DCC lookup
 * timeout or failure; NotSet is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("2FC8CB5B-072E-4859-A709-046C79D33284")]
    public enum ConversionIndicator
    {
        NotSet,
        MerchantCurrencyUsed,
        CardCurrencyUsed,
        TimeoutOrFailureInDccLookup
    }
}
