using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin.Payload
{
    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("D13EE659-98BD-514F-9144-FCBB9675E7E8"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class PayloadRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("27A49347-AD52-551C-B164-31ADA4597DBE"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class PayloadResponse : Response
    {
    }
}
