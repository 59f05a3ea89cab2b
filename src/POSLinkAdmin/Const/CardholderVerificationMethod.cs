using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin.Const
{
    /// <summary>
    /// How the cardholder was verified. UNDEFINED, 0, is unset; no other member is used yet.
    /// </summary>
    [ComVisible(true)]
    [Guid("BB689EEE-FC61-5572-AA4A-2A5DA3E1156D")]
    public enum CardholderVerificationMethod
    {
        UNDEFINED
    }
}
