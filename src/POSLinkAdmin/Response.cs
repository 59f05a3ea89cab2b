using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace POSLinkAdmin
{
    /// <summary>
    /// The base of every response: the terminal's response code and message, which every reply
    /// carries.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F11"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class Response
    {
        private string _responseCode;
        private string _responseMessage;

        /// <summary>
        /// "000000" when the terminal approved or carried out the command.
        /// </summary>
        public string ResponseCode { get { return _responseCode; } set { _responseCode = value; } }
        [DataMember(EmitDefaultValue = false, Order = 0)]
        internal string responseCode { get { return _responseCode; } set { _responseCode = value; } }
        public string ResponseMessage { get { return _responseMessage; } set { _responseMessage = value; } }
        [DataMember(EmitDefaultValue = false, Order = 0)]
        internal string responseMessage { get { return _responseMessage; } set { _responseMessage = value; } }
    }
}
