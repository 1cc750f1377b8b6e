using System;
using System.Collections.Generic;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// What to collect for each source. AWR: a day (Date), its snapshots (SnapIDs, Selected ones
  /// chosen) and SQLSchema/Module/Action filters. PA: the repository keys and values of
  /// instance, DB user, program, module, action and client info. SGA: the chosen SQLAreaStats.
  /// Manual: the ScannedSQLs and their ScanOptions.
  /// </summary>
  public class CollectCriteria : Quest.Tuning.SQLWorkload.CollectCriteria
  {
    public int AWRTopNSQL;
    public int AWRRetention;

    public DateTime Date { get; set; }
    public List<SnapshotStat> SnapIDs { get; set; }
    public List<SnapshotStat> SnapIDsTotal { get; set; }
    public List<SnapshotStat> AWRSQLSummary { get; set; }
    public string SQLSchema { get; set; }
    public string Module { get; set; }
    public string Action { get; set; }
    public string InstanceKey { get; set; }
    public string InstanceValue { get; set; }
    public string DBUserKey { get; set; }
    public string DBUserValue { get; set; }
    public string ProgramKey { get; set; }
    public string ProgramValue { get; set; }
    public string PAModuleKey { get; set; }
    public string PAModuleValue { get; set; }
    public string PAActionKey { get; set; }
    public string PAActionValue { get; set; }
    public string PAClientInfoKey { get; set; }
    public string PAClientInfoValue { get; set; }
    public SQLAreaStats SQLAreaStats { get; set; }
    public ScanOptions ScanOptions { get; set; }
    public ScannedSQLs ScannedSQLs { get; set; }

    /// <summary>
    /// Whether the two sets ask for the same day workload: same source connection and schema,
    /// and the same source, date and filters. Snapshot choices do not count.
    /// </summary>
    public static bool IsEqualForWorkload(BaseSet aSet1, BaseSet aSet2)
    {
      if (aSet1 == null || aSet2 == null || aSet1.CollectCriteria == null || aSet2.CollectCriteria == null)
        return false;
      CollectCriteria a = aSet1.CollectCriteria;
      CollectCriteria b = aSet2.CollectCriteria;
      return aSet1.SourceConnectionProfile == aSet2.SourceConnectionProfile && aSet1.SourceParsingSchema == aSet2.SourceParsingSchema
        && a.Source == b.Source && a.Date == b.Date && a.SQLSchema == b.SQLSchema && a.Module == b.Module && a.Action == b.Action
        && a.InstanceKey == b.InstanceKey && a.DBUserKey == b.DBUserKey && a.ProgramKey == b.ProgramKey
        && a.PAModuleKey == b.PAModuleKey && a.PAActionKey == b.PAActionKey && a.PAClientInfoKey == b.PAClientInfoKey;
    }
  }
}
