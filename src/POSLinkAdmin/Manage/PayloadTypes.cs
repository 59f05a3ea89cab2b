using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin.Manage
{
    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("C5D7AEC0-1BCE-5CE7-B757-591451978A88"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ApplePayVas
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("698918C1-7AF6-517B-BBF1-C924F2685630"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class CheckFileRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("E572DD96-0947-5F3A-8614-5E5F959D4DD6"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class CheckFileResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("F6D693F2-16B0-5A9E-ABF8-9AD48E867C22"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class DeleteImageRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("710C7A33-C260-5F89-950E-83FBB33ECD5B"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class DeleteImageResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("004B4F49-0CA6-537F-8C32-3787682DB702"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class DoSignatureRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("DCD2270C-1D68-5EEA-A39B-2664235F027F"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class DoSignatureResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("68E633AA-B350-5CEC-BB72-FF44C463B0E4"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetSafParametersRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("27905AD4-1CB9-525E-8895-A69C05083D52"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetSafParametersResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("D7B789BF-2558-5FCB-9A28-ED60BCA3985F"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetSignatureRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("B525A987-F44E-58BA-97A6-F78FA47B3DF5"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetSignatureResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("7E5D2C63-F86F-55A7-881E-F4074E3B860B"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetVariableRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("618770E8-7FF9-55EA-89AC-41FE97D3005B"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GetVariableResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3989EB6A-5AB5-5BAE-B578-C30DCBAC5E6D"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GoogleServiceTypeBitmap
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("255CF945-5717-5206-8B7D-DAC18DF5F093"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GoogleSmartTap
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("44BBF1CD-41BB-5C80-A297-1B3141363793"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GoogleSmartTapCapBitmap
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("8E9B9370-0A8E-50C2-BBF1-AAFB9A45BA90"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class GoogleSmartTapPushService
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("B48DB535-60E3-5CAB-8DCE-05DC64E753EC"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class InputAccountRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("8E0225FD-6E1A-5357-A35A-846C1705FBB7"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class InputAccountResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("DEB9303C-9248-52AF-8CE6-4735DE4339E8"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class NewService
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("A8AF5656-F7CD-540C-8F82-F786FBDAC18F"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class RebootRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("69E3667D-F226-5B0F-B62A-EE07F49389B4"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class RebootResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("F3DA39BD-994C-52AC-A641-D0918C6E5429"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ReprintRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("F137C72C-9B40-509F-9662-B93DFA8A08B7"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ReprintResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("B0AFE6A4-C2D5-5D90-A151-999A0571C0EE"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ClearCardBufferRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("B85C5A97-EC41-557D-AA61-5460C320B94F"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ClearCardBufferResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("F1063BDD-C5D6-57EA-8ED8-FF432EA8FA0E"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResetScreenRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("0DA7644A-0BE4-5629-83F3-D432ABF79FD2"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResetScreenResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("63A9C6D4-2EEB-586A-A7B0-84D74FB04C37"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ServiceUpdate
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("A770B706-5E63-506B-80E3-31EA7D68F49D"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ServiceUsage
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("72C8D6A7-E30F-5166-B295-7343CFF6E216"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class SetApplePayVasParametersRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("1513A05B-DB7F-5FEA-850D-505CB71D48C7"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class SetApplePayVasParametersResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("7D16E1CA-B0DC-57EF-BB71-307DCC4E0E0B"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class SetGoogleSmartTapParametersRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("8F31413F-BA1A-585F-BDC2-21502B1E250C"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class SetGoogleSmartTapParametersResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("5E090358-4FEB-591A-B738-D86A53322EF2"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class SetSafParametersRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("47BF8712-B965-5BFC-A7F0-D7672A104925"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class SetSafParametersResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("7739F533-FC34-5BFA-8B06-F875F407D00B"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class TokenAdministrativeRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("627BD184-6BFD-502E-B6B9-42CF8BB05995"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class TokenAdministrativeResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("8AB348A4-CE95-5D1C-8BF2-EFA37AABBCE4"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class UpdateResourceFileRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("138DBF92-13CD-5EC3-BCC2-6B48288AF9B8"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class UpdateResourceFileResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("BF53FEF2-E84E-502A-B197-0A5FA3C01074"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class VasPushDataRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("31315AD6-7E08-5CAF-9600-D2747D9F8640"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class VasPushDataResponse : Response
    {
    }
}
