/*
 * Holds one transport result code behind a getter and setter, plus a nested set of fixed message
 * texts, one per code with Succ standing for Ok; the class itself never links a message to a code,
 * so callers choose the text.
 */
namespace POSLinkCommon
{
  internal class InternalExecutionResult
  {
    internal enum Code
    {
      UnknownError = -1,
      Ok = 0,
      RecvAckTimeout = 1,
      RecvDataTimeout = 2,
      ConnectError = 3,
      SendDataError = 4,
      RecvAckError = 5,
      RecvDataError = 6,
      ExceptionalHttpStatusCode = 7,
      LrcError = 8,
      PackRequestError = 9,
      UnpackResponseError = 10,
    }

    /// <summary>
    /// Starts at the enum default 0, which is Ok, so a new instance reports success until
    /// SetErrorCode is called.
    /// </summary>
    private Code _code;

    internal Code GetErrorCode()
    {
      return this._code;
    }

    internal void SetErrorCode(Code code)
    {
      this._code = code;
    }

    internal static class Message
    {
      public const string Succ = "Process Success";

      public const string RecvAckTimeout = "Recv Ack Timeout";

      public const string RecvDataTimeout = "Recv Data Timeout";

      public const string ConnectError = "Connect Error";

      public const string SendDataError = "Send Data Error";

      public const string RecvAckError = "Recv Ack Error";

      public const string RecvDataError = "Recv Data Error";

      public const string ExceptionalHttpStatusCode = "Exceptional Http Status Code";

      public const string LrcError = "Lrc Error";

      public const string PackRequestError = "Pack Request Error";

      public const string UnknownError = "Unknown Error";

      public const string UnpackResponseError = "Unpack Response Error";
    }
  }
}
