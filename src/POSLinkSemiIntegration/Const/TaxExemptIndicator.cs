/*
 * COM-visible tax exemption marker; NotSet is 0, NotExempt is 1 and Exempt is 2.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("458AAA69-F90C-46D2-8BB3-6256DBCC5746")]
    public enum TaxExemptIndicator
    {
        NotSet,
        NotExempt,
        Exempt
    }
}
