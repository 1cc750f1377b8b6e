namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Kinds of answer a page receives for a command. The controller sends the first six kinds, and BEGINRETURN and
  /// Return when a dispatched command begins and ends. The pages name the same kinds in their own words, so those names are
  /// the same values: content (Stopped, Success, ...), error (Error, Failed, ...), abort (Aborted, Cancel, ...),
  /// pause (Cancelled), the begin (LoadBeginning, Processing) and the end of a command (Completed, ...).
  /// </summary>
  public enum ReturnType
  {
    NoReturn,
    ContentReturn,
    ErrorReturn,
    WarningReturn,
    AbortResultReturn,
    PauseReturn,
    Return,
    BEGINRETURN,
    ReturnBatch,
    NotExist,
    RevokeLoad,
    Other,
    CurrentInfo,
    ExecutionStatistic,
    Stopped = ContentReturn,
    Success = ContentReturn,
    SuccessGet = ContentReturn,
    Final = ContentReturn,
    Partial = ContentReturn,
    ReturnData = ContentReturn,
    RETURN = ContentReturn,
    Error = ErrorReturn,
    Failed = ErrorReturn,
    ERRORRETURN = ErrorReturn,
    Aborted = AbortResultReturn,
    Cancel = AbortResultReturn,
    ReturnCancel = AbortResultReturn,
    CANCELRETURN = AbortResultReturn,
    Cancelled = PauseReturn,
    Completed = Return,
    Successful = Return,
    PartialSuccess = Return,
    ENDRETURN = Return,
    LoadBeginning = BEGINRETURN,
    Processing = BEGINRETURN,
    ReturnEnd = Return
  }
}
