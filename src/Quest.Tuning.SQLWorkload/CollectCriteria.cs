namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// What every collect criteria has: its source. The Oracle criteria derive from it.
  /// </summary>
  public class CollectCriteria
  {
    public CollectSource Source { get; set; }
  }
}
