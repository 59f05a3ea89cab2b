using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin.Util
{
    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("895A8856-3EA4-5B1C-B98C-B084E436C32C"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ItemDetail
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("AD47167A-E69D-50AC-88E6-8224C4EEFF06"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class OfflineInformationRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("0328218D-145A-5894-9116-BEFD7A04FFCF"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class OfflineInformationResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("21B3F6FD-FED9-5216-AA5D-E05B3C8A792E"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class CardAmount
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("DABAEFAC-425C-50E3-B3D4-2D5C43F8CE73"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class HardwareConfigurationBitmap
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("2764888E-2EF5-50AA-8F09-46BB77CD9960"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class SdButton
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("DB20013C-6064-5268-9299-E8320C6CAB57"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class StbButton
    {
    }
}
