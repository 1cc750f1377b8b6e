using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// The SQL-area items chosen for a workload and what they are grouped by.
  /// </summary>
  public class SQLAreaStats : List<SnapshotStat>
  {
    public SGAValue SGAValue { get; set; }
  }
}
