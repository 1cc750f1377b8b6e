namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Why the engine left a SQL out of the workload.
  /// </summary>
  public enum SystemIgnore
  {
    NotToBeIgnored,
    Invalid,
    Duplicate,
    Limit
  }
}
