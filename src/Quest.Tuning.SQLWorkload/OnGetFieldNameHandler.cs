namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Asks the chart's owner for the name of a measure (a series' legend text).
  /// </summary>
  public delegate string OnGetFieldNameHandler(CriteriaGraphData aArg);
}
