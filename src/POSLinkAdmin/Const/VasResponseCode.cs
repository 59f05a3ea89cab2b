using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin.Const
{
    /// <summary>
    /// The outcome of a value-added-service read. UNDEFINED, 0, is unset; no other member is used yet.
    /// </summary>
    [ComVisible(true)]
    [Guid("BE52C044-3D57-5729-965B-FCCEA9F283BF")]
    public enum VasResponseCode
    {
        UNDEFINED
    }
}
