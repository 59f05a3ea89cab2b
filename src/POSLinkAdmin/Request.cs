using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin
{
    /// <summary>
    /// The base of every request that a terminal command takes.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F10"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class Request
    {
    }
}
