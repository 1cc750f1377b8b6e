using System.Collections.Generic;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// SQL counts of a workload: collected, ignored and used (in the workload), the used ones also
  /// per statement type.
  /// </summary>
  public class SQLCounters
  {
    public int UsedSQL { get; set; }
    public int CollectedSQL { get; set; }
    public int IgnoredSQL { get; set; }
    public Dictionary<TSQLStatementType, int> UsedSQLByType = new Dictionary<TSQLStatementType, int>();

    public int GetUsedSQL(TSQLStatementType aType)
    {
      int lCount;
      UsedSQLByType.TryGetValue(aType, out lCount);
      return lCount;
    }
  }
}
