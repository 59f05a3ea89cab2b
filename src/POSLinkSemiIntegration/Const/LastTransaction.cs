/*
 * COM-visible choice to retrieve the last transaction or not; NotSet is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace POSLinkSemiIntegration.Const
{
    [ComVisible(true)]
    [Guid("72225AE8-25C8-4DCB-AB8F-A0D7A3D0CF28")]
    public enum LastTransaction
    {
        NotSet,
        NotRetrieve,
        Retrieve
    }
}
