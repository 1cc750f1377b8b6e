namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// What an index search minimises, and the measures its results are charted by. Each goal the
  /// user can pick is one of the four measures (cost, I/O, CPU, elapsed time); the other names
  /// are the spellings the callers use for the same values. Unknown (= None, Undefined) means
  /// "no goal given".
  /// </summary>
  public enum Goal
  {
    Unknown,
    None = Unknown,
    Undefined = Unknown,
    Cost,
    FollowConfiguration = Cost,
    IncludeUpdates = Cost,
    IO,
    IoCost = IO,
    FollowContent = IO,
    CPU,
    CpuCost = CPU,
    Balanced = CPU,
    ElapsedTime,
    Time = ElapsedTime,
    Response = ElapsedTime,
    BestTime = ElapsedTime,
    /// <summary>The constant line drawn on the progress graph, not a goal.</summary>
    Threshold
  }
}
