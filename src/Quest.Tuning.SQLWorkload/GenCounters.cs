using System.Collections.Generic;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Counts of one generation: the SQL it used and improved (also per type) and its recommended
  /// indexes by kind.
  /// </summary>
  public class GenCounters : SQLCounters
  {
    public int Index;
    public int ImprovedSQL;
    public int IndexSingleBTree;
    public int IndexCompositeBTree;
    public int IndexSingleBitmap;
    public int IndexCompositeBitmap;
    public Dictionary<TSQLStatementType, int> ImprovedSQLByType = new Dictionary<TSQLStatementType, int>();

    public int GetImprovedSQL(TSQLStatementType aType)
    {
      int lCount;
      ImprovedSQLByType.TryGetValue(aType, out lCount);
      return lCount;
    }
  }
}
