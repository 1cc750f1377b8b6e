// Stands in for the Oracle database server: the objects one database file describes (users, roles, tables, indexes, SQL, snapshots).
using System;
using System.Collections.Generic;

namespace OracleDb
{
  internal sealed class DbGrant
  {
    public string Privilege;
    public string Object;
  }

  /// <summary>A user or a role: both hold system privileges, roles and object grants.</summary>
  internal sealed class DbGrantee
  {
    public string Name;
    public string Password;
    public bool Locked;
    public string CurrentSchema;
    public string DefaultTablespace;
    public readonly List<string> Privileges = new List<string>();
    public readonly List<DbGrant> Grants = new List<DbGrant>();
  }

  internal sealed class DbColumn
  {
    public string Name;
    public string DataType;
    public bool Nullable;
    public decimal Distinct;
    public decimal Nulls;
  }

  internal sealed class DbIndexColumn
  {
    public string Name;
    public bool Descending;
    public string Expression;
  }

  internal sealed class DbIndex
  {
    public string Owner;
    public string Name;
    public string IndexType;
    public bool Unique;
    public string Tablespace;
    public readonly List<DbIndexColumn> Columns = new List<DbIndexColumn>();
  }

  internal sealed class DbTable
  {
    public string Owner;
    public string Name;
    /// <summary>
    /// Rows and Blocks are fixed values from the file, whereas Oracle fills them from gathered
    /// optimizer statistics.
    /// </summary>
    public decimal Rows;
    public decimal Blocks;
    public string Tablespace;
    public readonly List<DbColumn> Columns = new List<DbColumn>();
    public readonly List<DbIndex> Indexes = new List<DbIndex>();
  }

  internal sealed class DbSource
  {
    public string Owner;
    public string Name;
    public string Type;
    public string Text;
  }

  internal sealed class DbSchema
  {
    public string Name;
    public bool PerformanceRepository;
    public readonly List<DbTable> Tables = new List<DbTable>();
    public readonly List<DbSource> Sources = new List<DbSource>();
  }

  internal sealed class DbTablespace
  {
    public string Name;
    public decimal SizeMB;
    /// <summary>
    /// SizeMB and FreeMB are taken as given and never change, whereas Oracle reports free space
    /// from the tablespace's extents.
    /// </summary>
    public decimal FreeMB;
  }

  /// <summary>Execution figures: cumulative in the SQL area, deltas in a snapshot. Times in microseconds.</summary>
  internal sealed class DbSqlStat
  {
    public string SqlId;
    public decimal Executions;
    public decimal ElapsedTime;
    public decimal CpuTime;
    public decimal BufferGets;
    public decimal DiskReads;
    public decimal Rows;

    public void Add(DbSqlStat aOther)
    {
      Executions += aOther.Executions;
      ElapsedTime += aOther.ElapsedTime;
      CpuTime += aOther.CpuTime;
      BufferGets += aOther.BufferGets;
      DiskReads += aOther.DiskReads;
      Rows += aOther.Rows;
    }
  }

  internal sealed class DbSql
  {
    public string SqlId;
    public string Text;
    public string ParsingSchema;
    public string Module;
    public string Action;
    public DateTime FirstLoadTime;
    public DateTime LastActiveTime;
    public DbSqlStat Stat;
  }

  internal sealed class DbSnapshot
  {
    public int Id;
    public DateTime Begin;
    public DateTime End;
    public readonly List<DbSqlStat> Stats = new List<DbSqlStat>();
  }
}
