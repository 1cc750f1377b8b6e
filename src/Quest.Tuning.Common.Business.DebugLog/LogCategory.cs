namespace Quest.Tuning.Common.Business.DebugLog
{
  /// <summary>
  /// The area a log entry comes from.
  /// </summary>
  public enum LogCategory
  {
    error,
    ErrorUI,
    DttUIAOracle,
    LC_DEBUG_USAGE_STATISTICS
  }
}
