using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin.Device
{
    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("CA36F67A-969C-51C7-8867-71DDB27830A3"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class CameraScanRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("FBD73F92-904C-588F-BFD5-52C0BBBCD960"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class CameraScanResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("B9175CD6-3EE7-5E0A-8EF5-B2933A549AA6"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class CardInsertDetectionRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("E6A37FE7-7C3F-51F3-A65F-4719F3C769F1"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class CardInsertDetectionResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("786CDB02-0FB2-5CCC-8418-4ECFC6ADE664"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class MifareCardRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("CD1F2417-99D7-50AB-8096-C8F284A9B78B"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class MifareCardResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("560B3C01-19E0-5587-ABA3-823CB8F89D63"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class PrinterRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("1382E544-43F9-50B7-A386-C57C87EC4850"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class PrinterResponse : Response
    {
    }
}
