using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin.Const
{
    /// <summary>
    /// Which receipts the terminal prints. UNDEFINED, 0, is unset; no other member is used yet.
    /// </summary>
    [ComVisible(true)]
    [Guid("1559E864-58C0-5CCB-891F-8749A1227F36")]
    public enum ReceiptPrintFlag
    {
        UNDEFINED
    }
}
