using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using POSLinkCommon;

namespace POSLinkAdmin.Manage
{
    /// <summary>
    /// The handshake request (A00). It carries no fields.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F30"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class InitRequest : Request
    {
    }

    /// <summary>
    /// The handshake reply: the response code and message, and the protocol that the terminal
    /// speaks from then on.
    /// </summary>
    [DataContract]
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F31"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class InitResponse : Response
    {
        private string _protocolFlag;

        public POSLinkAdmin.Const.ProtocolFlag ProtocolFlag { get { return Common.ParseStringToEnum<POSLinkAdmin.Const.ProtocolFlag>(_protocolFlag); } set { _protocolFlag = Common.ParseEnumToString(value); } }
        [DataMember(EmitDefaultValue = false, Order = 1)]
        internal string protocolFlag { get { if (String.IsNullOrEmpty(_protocolFlag)) return null; else return _protocolFlag; } set { _protocolFlag = value; } }
    }

    /// <summary>
    /// The management commands of a terminal, sent over the terminal's own channel.
    /// </summary>
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F32"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class Manage
    {
        private Communication _communication;

        internal Manage(Communication communication)
        {
            _communication = communication;
        }

        /// <summary>
        /// Sends the handshake and reads the reply into response; response stays null when the
        /// exchange fails.
        /// </summary>
        public ExecutionResult Init(out InitResponse response)
        {
            response = null;
            List<byte[]> replies;
            ExecutionResult result = new ExecutionResult();
            result.SetErrorCode(ExecutionResultTools.ParseToAdminExecutionCode(_communication.DoProcess(new List<byte[]> { PackInit() }, out replies)));
            if (result.GetErrorCode() == ExecutionResult.Code.Ok && replies.Count > 0)
            {
                response = UnpackInit(replies[0]);
            }
            return result;
        }

        /// <summary>
        /// STX, "A00", FS, the version, ETX, then the check byte.
        /// </summary>
        internal static byte[] PackInit()
        {
            return Common.AddStxAndLrc("" + (char)Common.STX + "A00" + (char)Common.FS + "1.65" + (char)Common.ETX);
        }

        /// <summary>
        /// The reply is STX, the status, FS, "A01", FS, the version, FS, the response code, FS,
        /// the message, FS, the protocol flag, ETX and the check byte; null when it is too short to
        /// hold that framing.
        /// </summary>
        internal static InitResponse UnpackInit(byte[] buffer)
        {
            string reply = Encoding.GetEncoding("iso-8859-1").GetString(buffer);
            if (reply.Length < 5)
            {
                return null;
            }
            string[] token = Common.FillStringArray(reply.Substring(3, reply.Length - 5).Split((char)Common.FS), 5);
            InitResponse response = new InitResponse();
            response.ResponseCode = token[2];
            response.ResponseMessage = token[3];
            response.protocolFlag = token[4];
            return response;
        }
    }
}
