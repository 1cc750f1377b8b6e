namespace Quest.Tuning.Common.SQLWorkload
{
  /// <summary>
  /// Reference properties of a workload item. Only named by an alias in the report; it holds
  /// nothing yet.
  /// </summary>
  public class TSQLWorkloadRefProperty
  {
  }
}
