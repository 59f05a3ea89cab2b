using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin
{
    /// <summary>
    /// The reply to several commands sent in one exchange: the overall code and message, and one
    /// response per command in the order of the requests.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F13"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class MultipleCommandsResponse : Response
    {
        private Response[] _responses;

        public Response[] Responses { get { return _responses; } set { _responses = value; } }
    }
}
