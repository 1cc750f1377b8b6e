namespace Quest.Tuning.Common
{
  /// <summary>
  /// One SQL statement with its execution plan XML.
  /// </summary>
  public class TSQL
  {
    public string PlanXML { get; set; }
  }
}
