using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  public class WorkloadSQLs : IListDictionary<WorkloadSQL>
  {
    /// <summary>
    /// Merges a delivery: a SQL already held is replaced in place (its position is kept), a new
    /// one is appended.
    /// </summary>
    public void StoreByUIAction(WorkloadSQLs aSQLs)
    {
      foreach (WorkloadSQL lSQL in aSQLs)
        Store(lSQL, Found.Replace);
    }
  }
}
