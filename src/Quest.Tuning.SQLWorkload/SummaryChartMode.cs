namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Default: a summary chart with a headline of the chosen goal's improvement above the bars; Normal: the bars only.
  /// </summary>
  public enum SummaryChartMode
  {
    Default,
    Normal
  }
}
