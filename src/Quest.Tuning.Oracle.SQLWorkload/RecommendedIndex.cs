using System.Collections.Generic;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// An index the search recommends: owner, name and tablespace, the table and its ordered
  /// columns (each "expression" or "expression DESC"), its type ("UNIQUE", "BITMAP" or "" for a
  /// plain B-tree) and the workload SQL it improves.
  /// </summary>
  public class RecommendedIndex : UniqueID
  {
    public RecommendedIndex()
    {
    }

    public RecommendedIndex(string aID)
    {
      ID = aID;
    }

    public string Name { get; set; }
    public string Schema { get; set; }
    public string Tablespace { get; set; }
    public string TableSchema { get; set; }
    public string TableName { get; set; }
    public List<string> Columns { get; set; }
    public string IndexTypeString { get; set; }
    /// <summary>The script also drops an existing index this one replaces.</summary>
    public bool DropScript { get; set; }
    public List<string> SQLIDs { get; set; }
    public int NumSQL { get; set; }
    /// <summary>Share of the workload SQL this index improves, in percent.</summary>
    public double NumOfTotalSQLPercent { get; set; }
    /// <summary>Filled on the UI side.</summary>
    public WorkloadSQLs SQLs { get; set; }

    public string ColumnsString
    {
      get { return Columns == null ? "" : string.Join(", ", Columns); }
    }

    public string SchemaDotIndexName
    {
      get { return Schema + "." + Name; }
    }

    public string Table
    {
      get { return TableSchema + "." + TableName; }
    }

    /// <summary>
    /// The index as handed to another module.
    /// </summary>
    public TIndexObject IndexObject
    {
      get
      {
        TIndexObject lIndex = new TIndexObject();
        lIndex.Owner = Schema;
        lIndex.Name = Name;
        lIndex.TableOwner = TableSchema;
        lIndex.TableName = TableName;
        lIndex.Columns = Columns == null ? new List<string>() : new List<string>(Columns);
        return lIndex;
      }
    }

    public bool IsReferenceToSameTable(RecommendedIndex aIndex)
    {
      return aIndex != null && TableSchema == aIndex.TableSchema && TableName == aIndex.TableName;
    }

    public RecommendedIndex IDCopy()
    {
      return new RecommendedIndex(ID);
    }
  }
}
