/*
 * COM-visible order channel (mail, telephone or e-commerce), with NotSet as the zero default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("F32EF1F3-2513-483B-A692-657A07CD1A41")]
    public enum MotoECommerceMode
    {
        NotSet,
        MailOrderMode,
        TeleOrderMode,
        ECommerceMode
    }
}
