/*
 * Translates the code held by an InternalExecutionResult into the admin API's
 * ExecutionResult.Code, pairing each of the twelve named internal codes with the admin member of
 * the same name. Only the switch decides the mapping, not the numeric values, so the two enums
 * need not number their members alike.
 */
namespace POSLinkCommon
{
  using POSLinkAdmin;

  internal class ExecutionResultTools
  {
    internal static ExecutionResult.Code ParseToAdminExecutionCode(InternalExecutionResult result)
    {
      switch (result.GetErrorCode())
      {
        case InternalExecutionResult.Code.UnknownError:
          return ExecutionResult.Code.UnknownError;

        case InternalExecutionResult.Code.Ok:
          return ExecutionResult.Code.Ok;

        case InternalExecutionResult.Code.RecvAckTimeout:
          return ExecutionResult.Code.RecvAckTimeout;

        case InternalExecutionResult.Code.RecvDataTimeout:
          return ExecutionResult.Code.RecvDataTimeout;

        case InternalExecutionResult.Code.ConnectError:
          return ExecutionResult.Code.ConnectError;

        case InternalExecutionResult.Code.SendDataError:
          return ExecutionResult.Code.SendDataError;

        case InternalExecutionResult.Code.RecvAckError:
          return ExecutionResult.Code.RecvAckError;

        case InternalExecutionResult.Code.RecvDataError:
          return ExecutionResult.Code.RecvDataError;

        case InternalExecutionResult.Code.ExceptionalHttpStatusCode:
          return ExecutionResult.Code.ExceptionalHttpStatusCode;

        case InternalExecutionResult.Code.LrcError:
          return ExecutionResult.Code.LrcError;

        case InternalExecutionResult.Code.PackRequestError:
          return ExecutionResult.Code.PackRequestError;

        case InternalExecutionResult.Code.UnpackResponseError:
          return ExecutionResult.Code.UnpackResponseError;

        // Reached only by a value outside the named members, such as an integer cast to the enum,
        // which is reported as UnknownError instead of failing.
        default:
          return ExecutionResult.Code.UnknownError;
      }
    }
  }
}
