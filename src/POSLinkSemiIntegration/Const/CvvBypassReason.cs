/*
 * COM-visible reasons a CVV was not supplied; NotSet is zero and the default value.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("69D0F081-E6B3-4E02-A0E7-8439E858565B")]
    public enum CvvBypassReason
    {
        NotSet,
        DeliberatelyBypassed,
        NotAvailable,
        Illegible
    }
}
