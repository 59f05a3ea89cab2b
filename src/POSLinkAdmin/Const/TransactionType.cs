using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin.Const
{
    /// <summary>
    /// What a payment command does. UNDEFINED, 0, is unset.
    /// </summary>
    [ComVisible(true)]
    [Guid("7E48256B-BB78-5CB5-B181-8114F4C06242")]
    public enum TransactionType
    {
        UNDEFINED,
        SALE,
        RETURN,
        AUTHORIZATION,
        POST_AUTHORIZATION,
        VOID,
        INQUIRY
    }
}
