namespace Quest.Tuning.Common
{
  /// <summary>
  /// Result codes of ISQLTuningEngine.Execute.
  /// </summary>
  public enum UIA_RESULT
  {
    UIA_RESULT_SUCCESS = 0,
    UIA_RESULT_FAILURE = 1,
    UIA_RESULT_UNHANDLED = 2
  }
}
