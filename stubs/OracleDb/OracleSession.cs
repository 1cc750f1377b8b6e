// Stands in for the Oracle database server: a logged-on session answering dictionary, SQL area and AWR snapshot
// questions from the database file, limited by the user's privileges as the real views would be.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace OracleDb
{
  /// <summary>
  /// A session of one user. Names are matched case-insensitively and returned upper-case; numbers come back
  /// as decimal (Oracle NUMBER), times as DateTime, with the dictionary views' column names.
  /// </summary>
  public sealed class OracleSession
  {
    public const string SelectAnyDictionary = "SELECT ANY DICTIONARY";
    public const string SelectAnyTable = "SELECT ANY TABLE";

    private readonly DbGrantee FUser;
    // System privileges and roles (roles expanded), each with the role it came through (null: granted directly).
    private readonly Dictionary<string, string> FPrivileges = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    private readonly List<KeyValuePair<DbGrant, string>> FGrants = new List<KeyValuePair<DbGrant, string>>();

    internal OracleSession(OracleDatabase aDatabase, DbGrantee aUser)
    {
      Database = aDatabase;
      FUser = aUser;
      Expand(aUser, null);
    }

    public OracleDatabase Database { get; private set; }
    public string UserName { get { return FUser.Name; } }
    /// <summary>SYS_CONTEXT('USERENV','CURRENT_SCHEMA'): the user's own schema unless the file sets another.</summary>
    public string CurrentSchema { get { return string.IsNullOrEmpty(FUser.CurrentSchema) ? FUser.Name : FUser.CurrentSchema; } }
    public string Version { get { return Database.Version; } }
    public int MajorVersion { get { return Database.MajorVersion; } }

    private void Expand(DbGrantee aGrantee, string aThrough)
    {
      foreach (string lPrivilege in aGrantee.Privileges)
      {
        if (FPrivileges.ContainsKey(lPrivilege))
        {
          continue;
        }
        FPrivileges[lPrivilege] = aThrough;
        DbGrantee lRole;
        if (Database.Roles.TryGetValue(lPrivilege, out lRole))
        {
          Expand(lRole, lRole.Name);
        }
      }
      foreach (DbGrant lGrant in aGrantee.Grants)
      {
        FGrants.Add(new KeyValuePair<DbGrant, string>(lGrant, aThrough));
      }
    }

    #region Privileges
    /// <summary>A system privilege or role held directly or through a role.</summary>
    public bool HasPrivilege(string aPrivilege)
    {
      return FPrivileges.ContainsKey(aPrivilege.Trim());
    }

    private static string[] SplitObject(string aObject)
    {
      string lName = aObject.Trim().ToUpperInvariant();
      int lDot = lName.IndexOf('.');
      string lOwner = lDot < 0 ? "SYS" : lName.Substring(0, lDot);
      lName = lDot < 0 ? lName : lName.Substring(lDot + 1);
      // V$ views are public synonyms for SYS.V_$ views.
      return new string[] { lOwner, lName.StartsWith("V$") ? "V_$" + lName.Substring(2) : lName };
    }

    private bool HasGrant(string aOwner, string aName, string aPrivilege)
    {
      return FGrants.Any(g => (aPrivilege == null || g.Key.Privilege == aPrivilege) && SplitObject(g.Key.Object)[0] == aOwner && SplitObject(g.Key.Object)[1] == aName);
    }

    /// <summary>Whether SELECT on "OWNER.NAME" works ("V$SQLAREA" alone means the SYS view): own objects, a grant,
    /// SELECT ANY DICTIONARY for SYS objects, SELECT ANY TABLE for the others.</summary>
    public bool CanSelect(string aObject)
    {
      string[] lName = SplitObject(aObject);
      if (lName[0] == FUser.Name || HasGrant(lName[0], lName[1], "SELECT"))
      {
        return true;
      }
      return HasPrivilege(lName[0] == "SYS" ? SelectAnyDictionary : SelectAnyTable);
    }

    private bool CanSee(string aOwner, string aName)
    {
      return aOwner == FUser.Name || HasPrivilege(SelectAnyDictionary) || HasPrivilege(SelectAnyTable) || HasGrant(aOwner, aName, null);
    }

    private void Require(string aObject)
    {
      if (!CanSelect(aObject))
      {
        throw new OracleDbException(942, "table or view does not exist");
      }
    }

    /// <summary>SESSION_PRIVS/ROLES plus object grants: PRIVILEGE, OBJECT_NAME (null for a system privilege or role),
    /// KIND (SYSTEM, ROLE or OBJECT), GRANTED_THROUGH (the role, null when granted to the user).</summary>
    public DataTable GetPrivileges()
    {
      DataTable lTable = NewTable("SESSION_PRIVS", "PRIVILEGE", "OBJECT_NAME", "KIND", "GRANTED_THROUGH");
      foreach (KeyValuePair<string, string> lPrivilege in FPrivileges)
      {
        lTable.Rows.Add(lPrivilege.Key, DBNull.Value, Database.Roles.ContainsKey(lPrivilege.Key) ? "ROLE" : "SYSTEM", (object)lPrivilege.Value ?? DBNull.Value);
      }
      foreach (KeyValuePair<DbGrant, string> lGrant in FGrants)
      {
        lTable.Rows.Add(lGrant.Key.Privilege, string.Join(".", SplitObject(lGrant.Key.Object)), "OBJECT", (object)lGrant.Value ?? DBNull.Value);
      }
      return lTable;
    }
    #endregion

    #region Dictionary
    private static DataTable NewTable(string aName, params object[] aColumns)
    {
      DataTable lTable = new DataTable(aName);
      foreach (object lColumn in aColumns)
      {
        // Plain names are strings; a (name, type) pair gives another type.
        Tuple<string, Type> lTyped = lColumn as Tuple<string, Type>;
        lTable.Columns.Add(lTyped == null ? (string)lColumn : lTyped.Item1, lTyped == null ? typeof(string) : lTyped.Item2);
      }
      return lTable;
    }

    private static Tuple<string, Type> Num(string aName)
    {
      return Tuple.Create(aName, typeof(decimal));
    }

    private static Tuple<string, Type> Date(string aName)
    {
      return Tuple.Create(aName, typeof(DateTime));
    }

    private static bool Same(string aName, string aFilter)
    {
      return string.IsNullOrEmpty(aFilter) || string.Equals(aName, aFilter.Trim(), StringComparison.OrdinalIgnoreCase);
    }

    private IEnumerable<DbTable> VisibleTables(string aOwner, string aTable)
    {
      return Database.Schemas.Where(s => Same(s.Name, aOwner)).SelectMany(s => s.Tables).Where(t => Same(t.Name, aTable) && CanSee(t.Owner, t.Name));
    }

    /// <summary>ALL_USERS: USERNAME, OWNS_OBJECTS ("Y"/"N"); every user is a schema.</summary>
    public DataTable GetSchemas()
    {
      DataTable lTable = NewTable("ALL_USERS", "USERNAME", "OWNS_OBJECTS");
      foreach (string lUser in Database.Users.Keys.OrderBy(u => u))
      {
        DbSchema lSchema = Database.FindSchema(lUser);
        lTable.Rows.Add(lUser, lSchema != null && (lSchema.Tables.Count > 0 || lSchema.Sources.Count > 0) ? "Y" : "N");
      }
      return lTable;
    }

    /// <summary>ALL_TABLES of an owner (null: every visible one): OWNER, TABLE_NAME, NUM_ROWS, BLOCKS, TABLESPACE_NAME.</summary>
    public DataTable GetTables(string aOwner)
    {
      DataTable lTable = NewTable("ALL_TABLES", "OWNER", "TABLE_NAME", Num("NUM_ROWS"), Num("BLOCKS"), "TABLESPACE_NAME");
      foreach (DbTable lDbTable in VisibleTables(aOwner, null))
      {
        lTable.Rows.Add(lDbTable.Owner, lDbTable.Name, lDbTable.Rows, lDbTable.Blocks, lDbTable.Tablespace);
      }
      return lTable;
    }

    /// <summary>ALL_TAB_COLUMNS: OWNER, TABLE_NAME, COLUMN_NAME, COLUMN_ID, DATA_TYPE, NULLABLE, NUM_DISTINCT, NUM_NULLS.</summary>
    public DataTable GetColumns(string aOwner, string aTable)
    {
      DataTable lTable = NewTable("ALL_TAB_COLUMNS", "OWNER", "TABLE_NAME", "COLUMN_NAME", Num("COLUMN_ID"), "DATA_TYPE", "NULLABLE", Num("NUM_DISTINCT"), Num("NUM_NULLS"));
      foreach (DbTable lDbTable in VisibleTables(aOwner, aTable))
      {
        for (int i = 0; i < lDbTable.Columns.Count; i++)
        {
          DbColumn lColumn = lDbTable.Columns[i];
          lTable.Rows.Add(lDbTable.Owner, lDbTable.Name, lColumn.Name, (decimal)(i + 1), lColumn.DataType, lColumn.Nullable ? "Y" : "N", lColumn.Distinct, lColumn.Nulls);
        }
      }
      return lTable;
    }

    /// <summary>ALL_INDEXES of a table: OWNER, INDEX_NAME, INDEX_TYPE, UNIQUENESS, TABLE_OWNER, TABLE_NAME, TABLESPACE_NAME, DISTINCT_KEYS.</summary>
    public DataTable GetIndexes(string aOwner, string aTable)
    {
      DataTable lTable = NewTable("ALL_INDEXES", "OWNER", "INDEX_NAME", "INDEX_TYPE", "UNIQUENESS", "TABLE_OWNER", "TABLE_NAME", "TABLESPACE_NAME", Num("DISTINCT_KEYS"));
      foreach (DbTable lDbTable in VisibleTables(aOwner, aTable))
      {
        foreach (DbIndex lIndex in lDbTable.Indexes)
        {
          lTable.Rows.Add(lIndex.Owner, lIndex.Name, lIndex.IndexType, lIndex.Unique ? "UNIQUE" : "NONUNIQUE", lDbTable.Owner, lDbTable.Name, lIndex.Tablespace, DistinctKeys(lDbTable, lIndex));
        }
      }
      return lTable;
    }

    // Distinct keys of an index: a unique one has a key per row, otherwise the columns' distinct counts multiply, capped by the rows.
    private static decimal DistinctKeys(DbTable aTable, DbIndex aIndex)
    {
      if (aIndex.Unique)
      {
        return aTable.Rows;
      }
      decimal lKeys = 1;
      foreach (DbIndexColumn lColumn in aIndex.Columns)
      {
        DbColumn lTableColumn = aTable.Columns.FirstOrDefault(c => c.Name == lColumn.Name);
        lKeys = Math.Min(aTable.Rows, lKeys * (lTableColumn == null ? Math.Max(1, aTable.Rows / 10) : Math.Max(1, lTableColumn.Distinct)));
      }
      return lKeys;
    }

    /// <summary>ALL_IND_COLUMNS of a table's indexes: INDEX_OWNER, INDEX_NAME, TABLE_OWNER, TABLE_NAME, COLUMN_NAME, COLUMN_POSITION, DESCEND.</summary>
    public DataTable GetIndexColumns(string aOwner, string aTable)
    {
      DataTable lTable = NewTable("ALL_IND_COLUMNS", "INDEX_OWNER", "INDEX_NAME", "TABLE_OWNER", "TABLE_NAME", "COLUMN_NAME", Num("COLUMN_POSITION"), "DESCEND");
      foreach (DbTable lDbTable in VisibleTables(aOwner, aTable))
      {
        foreach (DbIndex lIndex in lDbTable.Indexes)
        {
          for (int i = 0; i < lIndex.Columns.Count; i++)
          {
            lTable.Rows.Add(lIndex.Owner, lIndex.Name, lDbTable.Owner, lDbTable.Name, lIndex.Columns[i].Name, (decimal)(i + 1), lIndex.Columns[i].Descending ? "DESC" : "ASC");
          }
        }
      }
      return lTable;
    }

    /// <summary>ALL_IND_EXPRESSIONS of one index (aPosition 0: every position): INDEX_OWNER, INDEX_NAME, TABLE_OWNER, TABLE_NAME,
    /// COLUMN_EXPRESSION, COLUMN_POSITION.</summary>
    public DataTable GetIndexExpressions(string aIndexOwner, string aIndexName, int aPosition)
    {
      DataTable lTable = NewTable("ALL_IND_EXPRESSIONS", "INDEX_OWNER", "INDEX_NAME", "TABLE_OWNER", "TABLE_NAME", "COLUMN_EXPRESSION", Num("COLUMN_POSITION"));
      foreach (DbTable lDbTable in VisibleTables(null, null))
      {
        foreach (DbIndex lIndex in lDbTable.Indexes.Where(x => Same(x.Owner, aIndexOwner) && Same(x.Name, aIndexName)))
        {
          for (int i = 0; i < lIndex.Columns.Count; i++)
          {
            if (lIndex.Columns[i].Expression != null && (aPosition <= 0 || aPosition == i + 1))
            {
              lTable.Rows.Add(lIndex.Owner, lIndex.Name, lDbTable.Owner, lDbTable.Name, lIndex.Columns[i].Expression, (decimal)(i + 1));
            }
          }
        }
      }
      return lTable;
    }

    /// <summary>USER_TABLESPACES with sizes: TABLESPACE_NAME, SIZE_MB, FREE_MB.</summary>
    public DataTable GetTablespaces()
    {
      DataTable lTable = NewTable("DBA_TABLESPACES", "TABLESPACE_NAME", Num("SIZE_MB"), Num("FREE_MB"));
      foreach (DbTablespace lTablespace in Database.Tablespaces)
      {
        lTable.Rows.Add(lTablespace.Name, lTablespace.SizeMB, lTablespace.FreeMB);
      }
      return lTable;
    }

    /// <summary>ALL_OBJECTS of an owner, optionally of one type: OWNER, OBJECT_NAME, OBJECT_TYPE (TABLE, INDEX or the source's type).</summary>
    public DataTable GetObjects(string aOwner, string aType)
    {
      DataTable lTable = NewTable("ALL_OBJECTS", "OWNER", "OBJECT_NAME", "OBJECT_TYPE");
      foreach (DbSchema lSchema in Database.Schemas.Where(s => Same(s.Name, aOwner)))
      {
        foreach (DbTable lDbTable in lSchema.Tables.Where(t => CanSee(t.Owner, t.Name)))
        {
          lTable.Rows.Add(lDbTable.Owner, lDbTable.Name, "TABLE");
          foreach (DbIndex lIndex in lDbTable.Indexes)
          {
            lTable.Rows.Add(lIndex.Owner, lIndex.Name, "INDEX");
          }
        }
        foreach (DbSource lSource in lSchema.Sources.Where(s => CanSee(s.Owner, s.Name)))
        {
          lTable.Rows.Add(lSource.Owner, lSource.Name, lSource.Type);
        }
      }
      if (!string.IsNullOrEmpty(aType))
      {
        foreach (DataRow lRow in lTable.Select().Where(r => !Same((string)r["OBJECT_TYPE"], aType)))
        {
          lTable.Rows.Remove(lRow);
        }
      }
      return lTable;
    }

    /// <summary>The text of a stored object (ALL_SOURCE, lines joined); null when it does not exist or is not visible.</summary>
    public string GetObjectSource(string aOwner, string aName, string aType)
    {
      DbSchema lSchema = Database.FindSchema(aOwner);
      DbSource lSource = lSchema == null ? null : lSchema.Sources.FirstOrDefault(s => Same(s.Name, aName) && Same(s.Type, aType));
      return lSource != null && CanSee(lSource.Owner, lSource.Name) ? lSource.Text : null;
    }

    /// <summary>Whether a schema flagged as a performance-analysis repository exists and the user can read it.</summary>
    public bool HasPerformanceRepository
    {
      get { return Database.Schemas.Any(s => s.PerformanceRepository && (s.Name == FUser.Name || HasPrivilege(SelectAnyTable))); }
    }
    #endregion

    #region SQL area and snapshots
    /// <summary>V$SQLAREA (needs SELECT on it, ORA-00942 otherwise), filtered by parsing schema, module and action when given:
    /// SQL_ID, SQL_FULLTEXT, PARSING_SCHEMA_NAME, MODULE, ACTION, EXECUTIONS, ELAPSED_TIME, CPU_TIME (microseconds), BUFFER_GETS,
    /// DISK_READS, ROWS_PROCESSED, FIRST_LOAD_TIME, LAST_ACTIVE_TIME.</summary>
    public DataTable GetSqlArea(string aSchema, string aModule, string aAction)
    {
      Require("SYS.V_$SQLAREA");
      DataTable lTable = NewTable("V$SQLAREA", "SQL_ID", "SQL_FULLTEXT", "PARSING_SCHEMA_NAME", "MODULE", "ACTION", Num("EXECUTIONS"), Num("ELAPSED_TIME"), Num("CPU_TIME"),
        Num("BUFFER_GETS"), Num("DISK_READS"), Num("ROWS_PROCESSED"), Date("FIRST_LOAD_TIME"), Date("LAST_ACTIVE_TIME"));
      foreach (DbSql lSql in Database.Sqls.Where(s => s.Stat != null && Same(s.ParsingSchema, aSchema) && Same(s.Module, aModule) && Same(s.Action, aAction)))
      {
        lTable.Rows.Add(lSql.SqlId, lSql.Text, lSql.ParsingSchema, lSql.Module, lSql.Action, lSql.Stat.Executions, lSql.Stat.ElapsedTime, lSql.Stat.CpuTime,
          lSql.Stat.BufferGets, lSql.Stat.DiskReads, lSql.Stat.Rows, lSql.FirstLoadTime, lSql.LastActiveTime);
      }
      return lTable;
    }

    /// <summary>DBA_HIST_SQLTEXT: a statement's text by SQL_ID, whether or not it is still in the SQL area; null if unknown.</summary>
    public string GetSqlText(string aSqlId)
    {
      Require("SYS.DBA_HIST_SQLTEXT");
      DbSql lSql = Database.Sqls.FirstOrDefault(s => s.SqlId == aSqlId);
      return lSql == null ? null : lSql.Text;
    }

    /// <summary>DBA_HIST_SNAPSHOT whose intervals overlap [aFrom, aTo] (nulls: open ends): SNAP_ID, INSTANCE_NUMBER,
    /// BEGIN_INTERVAL_TIME, END_INTERVAL_TIME.</summary>
    public DataTable GetSnapshots(DateTime? aFrom, DateTime? aTo)
    {
      Require("SYS.DBA_HIST_SNAPSHOT");
      DataTable lTable = NewTable("DBA_HIST_SNAPSHOT", Num("SNAP_ID"), Num("INSTANCE_NUMBER"), Date("BEGIN_INTERVAL_TIME"), Date("END_INTERVAL_TIME"));
      foreach (DbSnapshot lSnapshot in Database.Snapshots.Where(s => (aFrom == null || s.End > aFrom.Value) && (aTo == null || s.Begin < aTo.Value)))
      {
        lTable.Rows.Add((decimal)lSnapshot.Id, 1m, lSnapshot.Begin, lSnapshot.End);
      }
      return lTable;
    }

    /// <summary>DBA_HIST_SQLSTAT joined with the statements, one row per snapshot and statement for snapshot ids from aFromSnapId
    /// to aToSnapId inclusive: SNAP_ID, SQL_ID, PARSING_SCHEMA_NAME, MODULE, ACTION, EXECUTIONS_DELTA, ELAPSED_TIME_DELTA,
    /// CPU_TIME_DELTA, BUFFER_GETS_DELTA, DISK_READS_DELTA, ROWS_PROCESSED_DELTA.</summary>
    public DataTable GetSnapshotSqlStats(int aFromSnapId, int aToSnapId)
    {
      Require("SYS.DBA_HIST_SQLSTAT");
      DataTable lTable = NewTable("DBA_HIST_SQLSTAT", Num("SNAP_ID"), "SQL_ID", "PARSING_SCHEMA_NAME", "MODULE", "ACTION", Num("EXECUTIONS_DELTA"), Num("ELAPSED_TIME_DELTA"),
        Num("CPU_TIME_DELTA"), Num("BUFFER_GETS_DELTA"), Num("DISK_READS_DELTA"), Num("ROWS_PROCESSED_DELTA"));
      foreach (DbSnapshot lSnapshot in Database.Snapshots.Where(s => s.Id >= aFromSnapId && s.Id <= aToSnapId))
      {
        foreach (DbSqlStat lStat in lSnapshot.Stats)
        {
          DbSql lSql = Database.Sqls.FirstOrDefault(s => s.SqlId == lStat.SqlId) ?? new DbSql { ParsingSchema = "", Module = "", Action = "" };
          lTable.Rows.Add((decimal)lSnapshot.Id, lStat.SqlId, lSql.ParsingSchema, lSql.Module, lSql.Action, lStat.Executions, lStat.ElapsedTime, lStat.CpuTime,
            lStat.BufferGets, lStat.DiskReads, lStat.Rows);
        }
      }
      return lTable;
    }
    #endregion
  }
}
