/*
 * Result codes for connecting, sending and receiving. Ok is the first member of each enum, so it
 * equals zero and is each enum's default value.
 */
namespace POSLinkCommon
{
    internal enum ReceiveErrorCode
    {
        Ok,
        ConnectError,
        SendAckError,
        ReceiveDataTimeout,
        ReceiveDataError,
        LrcError,
        ExceptionalHttpStatusCode
    }

    internal enum ConnectErrorCode
    {
        Ok,
        Error
    }

    internal enum SendErrorCode
    {
        Ok,
        ConnectError,
        SendDataError,
        ReceiveAckTimeout,
        ReceiveAckError
    }
}
