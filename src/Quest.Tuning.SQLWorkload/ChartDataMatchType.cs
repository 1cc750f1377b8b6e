namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Which criteria chart(s) a returned day workload belongs to.
  /// </summary>
  public enum ChartDataMatchType
  {
    Undecided,
    DifferentAll,
    IdenticalToTotalView,
    IdenticalToFilteredView
  }
}
