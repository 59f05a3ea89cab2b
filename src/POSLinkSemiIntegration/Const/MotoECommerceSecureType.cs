/*
 * COM-visible secure or non-secure transaction marker; NotSet is zero and the default.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("4176A451-B18D-4EE0-B102-136106416C7F")]
    public enum MotoECommerceSecureType
    {
        NotSet,
        NonSecure,
        SecureTransaction
    }
}
