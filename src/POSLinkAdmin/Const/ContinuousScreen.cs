using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin.Const
{
    /// <summary>
    /// Whether the terminal keeps its screen between commands. UNDEFINED, 0, is unset; no other member is used yet.
    /// </summary>
    [ComVisible(true)]
    [Guid("D9CE5533-42D1-573C-8D0B-0B2570D5C90E")]
    public enum ContinuousScreen
    {
        UNDEFINED
    }
}
