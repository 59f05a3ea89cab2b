using System;
using System.Runtime.InteropServices;

namespace POSLinkAdmin
{
    /// <summary>
    /// The outcome of one call: whether the exchange with the terminal went through, or why not.
    /// </summary>
    [ComVisible(true), Guid("3F0B7C11-7E0A-4D63-9C0E-2B1A5D4E6F12"), ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExecutionResult
    {
        /// <summary>
        /// Ok, OK, Success and POSLINK_SUCCESS are one value, as are the four names of a null or
        /// invalid request, so every spelling compares equal to the code that was set.
        /// </summary>
        [ComVisible(true)]
        public enum Code
        {
            Ok = 0,
            OK = Ok,
            Success = Ok,
            POSLINK_SUCCESS = Ok,
            UnknownError,
            RecvAckTimeout,
            RecvDataTimeout,
            ConnectError,
            SendDataError,
            RecvAckError,
            RecvDataError,
            ExceptionalHttpStatusCode,
            LrcError,
            PackRequestError,
            UnpackResponseError,
            RequestIsNull,
            NullObjectRequest = RequestIsNull,
            RequestInvalid = RequestIsNull,
            INPUT_BAD_ARGUMENT = RequestIsNull,
            SIGNATURE_ERROR,
            FleetFSA_DataIsNotAcceptedTogether
        }

        private Code _code = Code.UnknownError;

        public void SetErrorCode(Code code)
        {
            _code = code;
        }

        public Code GetErrorCode()
        {
            return _code;
        }
    }
}
