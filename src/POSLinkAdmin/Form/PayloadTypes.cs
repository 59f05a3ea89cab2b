using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin.Form
{
    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("1BC55541-15E5-5CA9-958F-0BFDBC68B7F0"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ClearMessageRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("0134296E-FCD8-5D78-8A39-CDA047B61932"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ClearMessageResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("2C38A71A-D696-5855-99C4-652F123B5534"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class InputTextRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("161A7BD6-7035-5BB7-BAF4-F52BEB9EDD77"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class InputTextResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("4D7993E9-E53E-51BB-90E8-33C9D7858F12"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class RemoveCardRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("649E260D-4F7C-5CE7-B4AA-CDE8846233D2"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class RemoveCardResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("99F6282C-F201-5856-879B-5DB505D5B534"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowDialogFormRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("F579B69A-EA4F-50F3-84E9-69D49F1C81DF"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowDialogFormResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("8D599DF8-DF56-5B30-8A5A-837E74F4926E"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowDialogRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("675C5E5D-9597-5087-8E2E-D6F3B520FD6D"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowDialogResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("83873178-0353-5871-A4E5-79E885E9F1F1"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowItemRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("4C7B5D78-4CD8-5CFA-AD39-0AA07CCE8A49"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowItemResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("BB56A6E0-8BF1-562B-A25D-E655F5FE2ABC"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowMessageCenterRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("25046532-3CD9-5DDC-873D-0DCA72273E00"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowMessageCenterResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("0F0DA9D7-AD7A-57DB-9C9B-1BDEB809C007"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowMessageRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("BD776A00-D915-5B50-99D4-809480117371"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowMessageResponse : Response
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("E2802F11-D19A-5B84-A415-3BC170F93FAE"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowTextBoxRequest : Request
    {
    }

    /// <summary>
    /// A known type of the admin JSON payloads; no command of this library sends it.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("6F745F56-CB3C-5D39-8B15-EFF21D33F23D"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ShowTextBoxResponse : Response
    {
    }
}
