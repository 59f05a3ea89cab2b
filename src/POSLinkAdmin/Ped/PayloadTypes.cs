using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin.Ped
{
    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("9C6462A0-CC16-589B-88F5-54BF852F2CEA"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetPedInformationRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("6F20B3D2-8909-5A7B-8F49-C06B038B0255"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetPedInformationResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("76E221C0-294F-58E0-B94B-8A429821F1D2"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class IncreaseKsnRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("CA5D98BD-2FB8-51FC-BBA7-FCA4F1B97185"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class IncreaseKsnResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("D9D69BB0-4364-5477-A3CA-5A1151C328D2"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class MacCalculationRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("B54129C1-AC31-5052-96E2-F5B962FD6C9F"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class MacCalculationResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("7E0200F7-E88F-5059-BD88-08492D5F7603"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class SessionKeyInjectionRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3CDE56C3-4D83-5959-BA84-DDCD47072C92"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class SessionKeyInjectionResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("17BA62EE-67C4-5CCD-9B03-77A30B645A08"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class DukptKeyInformation
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("EB0FCFE4-CECF-50AB-8FF4-0D35598BDE39"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class MasterSessionKeyInformation
    {
    }
}
