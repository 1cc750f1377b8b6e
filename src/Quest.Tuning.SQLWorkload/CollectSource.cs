namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Where a workload's SQL is collected from. The aliases are the other spellings callers use
  /// for the same four sources (PA is the performance repository, SGA the SQL area).
  /// </summary>
  public enum CollectSource
  {
    None,
    Unknown = None,
    Unspecified = None,
    AWR,
    SQL_AWR = AWR,
    PA,
    PerformanceAdvisor = PA,
    PrivateActivity = PA,
    ParsingSchema = PA,
    ActiveSession = PA,
    ASH = PA,
    SGA,
    SQLArea = SGA,
    SQL_SQLArea = SGA,
    Manual,
    SQL_Manual = Manual
  }
}
