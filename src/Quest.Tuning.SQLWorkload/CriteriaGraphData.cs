namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// The measures a snapshot carries and the criteria charts draw as series. CPU and
  /// ElapsedTime are the series of the CPU and time goals.
  /// </summary>
  public enum CriteriaGraphData
  {
    Blocks,
    Waits,
    IO,
    CPU,
    ElapsedTime,
    SQLCountOfScanned,
    SQLCountOfSniped
  }
}
