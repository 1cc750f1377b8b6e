// Stands in for the Oracle database server: finds a database's XML file by name, reads it and checks logons.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace OracleDb
{
  /// <summary>
  /// One database, described by &lt;folder&gt;/&lt;name&gt;.xml. The folder is the ORACLEDB_STUB_DIR environment
  /// variable, else Folder (the program's setting), else "OracleDb" beside the program. A file is read
  /// again when it changes on disk.
  /// </summary>
  public sealed class OracleDatabase
  {
    public const string FolderVariable = "ORACLEDB_STUB_DIR";
    private static readonly Dictionary<string, OracleDatabase> FCache = new Dictionary<string, OracleDatabase>(StringComparer.OrdinalIgnoreCase);

    private DateTime FStamp;
    internal readonly Dictionary<string, DbGrantee> Users = new Dictionary<string, DbGrantee>(StringComparer.OrdinalIgnoreCase);
    internal readonly Dictionary<string, DbGrantee> Roles = new Dictionary<string, DbGrantee>(StringComparer.OrdinalIgnoreCase);
    internal readonly List<DbSchema> Schemas = new List<DbSchema>();
    internal readonly List<DbTablespace> Tablespaces = new List<DbTablespace>();
    internal readonly List<DbSql> Sqls = new List<DbSql>();
    internal readonly List<DbSnapshot> Snapshots = new List<DbSnapshot>();

    /// <summary>The folder the program's setting names; the environment variable wins over it.</summary>
    public static string Folder { get; set; }

    public string Name { get; private set; }
    public string Version { get; private set; }
    public string InstanceName { get; private set; }
    /// <summary>CONTROL_MANAGEMENT_PACK_ACCESS: "DIAGNOSTIC+TUNING", "DIAGNOSTIC" or "NONE".</summary>
    public string ManagementPackAccess { get; private set; }

    public int MajorVersion
    {
      get
      {
        int lMajor;
        int.TryParse((Version ?? "").Split('.')[0], out lMajor);
        return lMajor;
      }
    }

    public static string ResolveFolder()
    {
      string lFolder = Environment.GetEnvironmentVariable(FolderVariable);
      if (string.IsNullOrEmpty(lFolder))
      {
        lFolder = Folder;
      }
      return string.IsNullOrEmpty(lFolder) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OracleDb") : lFolder;
    }

    /// <summary>The names of the databases in the folder (file names without .xml).</summary>
    public static List<string> ListDatabases()
    {
      string lFolder = ResolveFolder();
      if (!Directory.Exists(lFolder))
      {
        return new List<string>();
      }
      return Directory.GetFiles(lFolder, "*.xml").Select(f => Path.GetFileNameWithoutExtension(f).ToUpperInvariant()).OrderBy(n => n).ToList();
    }

    /// <summary>The database of that name; ORA-12154 when no file has it.</summary>
    public static OracleDatabase Open(string aName)
    {
      string lFolder = ResolveFolder();
      // Names resolve to files in the folder rather than through TNS, yet a miss gives the same
      // ORA-12154 as Oracle.
      string lPath = string.IsNullOrEmpty(aName) || !Directory.Exists(lFolder) ? null
        : Directory.GetFiles(lFolder, "*.xml").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), aName.Trim(), StringComparison.OrdinalIgnoreCase));
      if (lPath == null)
      {
        throw new OracleDbException(12154, "TNS:could not resolve the connect identifier specified");
      }
      lock (FCache)
      {
        OracleDatabase lDb;
        DateTime lStamp = File.GetLastWriteTimeUtc(lPath);
        if (!FCache.TryGetValue(lPath, out lDb) || lDb.FStamp != lStamp)
        {
          lDb = Load(lPath);
          lDb.FStamp = lStamp;
          FCache[lPath] = lDb;
        }
        return lDb;
      }
    }

    /// <summary>Logs on: ORA-01005 without a password, ORA-01017 for a wrong user or password, ORA-28000 when locked.</summary>
    public OracleSession Connect(string aUser, string aPassword)
    {
      // Unlike Oracle, failed logons never lock an account here and passwords never expire,
      // because Locked comes only from the file.
      if (string.IsNullOrEmpty(aPassword))
      {
        throw new OracleDbException(1005, "null password given; logon denied");
      }
      DbGrantee lUser;
      if (string.IsNullOrEmpty(aUser) || !Users.TryGetValue(aUser.Trim(), out lUser) || lUser.Password != aPassword)
      {
        throw new OracleDbException(1017, "invalid username/password; logon denied");
      }
      if (lUser.Locked)
      {
        throw new OracleDbException(28000, "the account is locked");
      }
      return new OracleSession(this, lUser);
    }

    internal DbSchema FindSchema(string aOwner)
    {
      return Schemas.FirstOrDefault(s => string.Equals(s.Name, aOwner, StringComparison.OrdinalIgnoreCase));
    }

    #region Reading the file
    private static string Text(XElement aElement, string aName, string aDefault = null)
    {
      XAttribute lAttr = aElement.Attribute(aName);
      return lAttr == null ? aDefault : lAttr.Value;
    }

    private static string Upper(XElement aElement, string aName, string aDefault = null)
    {
      string lValue = Text(aElement, aName, aDefault);
      return lValue == null ? null : lValue.ToUpperInvariant();
    }

    private static decimal Number(XElement aElement, string aName)
    {
      string lValue = Text(aElement, aName);
      return string.IsNullOrEmpty(lValue) ? 0m : decimal.Parse(lValue, CultureInfo.InvariantCulture);
    }

    private static bool Flag(XElement aElement, string aName)
    {
      string lValue = Text(aElement, aName, "");
      return lValue.Equals("true", StringComparison.OrdinalIgnoreCase) || lValue == "Y" || lValue == "1";
    }

    private static DateTime Time(XElement aElement, string aName)
    {
      string lValue = Text(aElement, aName);
      return string.IsNullOrEmpty(lValue) ? DateTime.MinValue : DateTime.Parse(lValue, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
    }

    private static DbSqlStat Stat(XElement aElement)
    {
      return new DbSqlStat
      {
        SqlId = Text(aElement, "Id"), Executions = Number(aElement, "Executions"), ElapsedTime = Number(aElement, "ElapsedTime"),
        CpuTime = Number(aElement, "CpuTime"), BufferGets = Number(aElement, "BufferGets"), DiskReads = Number(aElement, "DiskReads"), Rows = Number(aElement, "Rows")
      };
    }

    private static DbGrantee Grantee(XElement aElement)
    {
      DbGrantee lGrantee = new DbGrantee
      {
        Name = Upper(aElement, "Name"), Password = Text(aElement, "Password"), Locked = Flag(aElement, "Locked"),
        CurrentSchema = Upper(aElement, "CurrentSchema"), DefaultTablespace = Upper(aElement, "DefaultTablespace", "USERS")
      };
      lGrantee.Privileges.AddRange(aElement.Elements("Privilege").Select(p => Upper(p, "Name")));
      lGrantee.Grants.AddRange(aElement.Elements("Grant").Select(g => new DbGrant { Privilege = Upper(g, "Privilege"), Object = Upper(g, "Object") }));
      return lGrantee;
    }

    private static OracleDatabase Load(string aPath)
    {
      XElement lRoot = XDocument.Load(aPath).Root;
      // A file without ManagementPackAccess gives NONE here, whereas Oracle Enterprise Edition
      // defaults CONTROL_MANAGEMENT_PACK_ACCESS to DIAGNOSTIC+TUNING.
      OracleDatabase lDb = new OracleDatabase
      {
        Name = Upper(lRoot, "Name", Path.GetFileNameWithoutExtension(aPath)), Version = Text(lRoot, "Version", "19.0.0.0.0"),
        InstanceName = Text(lRoot, "Instance", Path.GetFileNameWithoutExtension(aPath).ToLowerInvariant()),
        ManagementPackAccess = Upper(lRoot, "ManagementPackAccess", "NONE")
      };
      foreach (XElement lRole in lRoot.Elements("Roles").Elements("Role"))
      {
        DbGrantee lGrantee = Grantee(lRole);
        // A role and a user may share a name in this stub, which Oracle refuses because users and
        // roles share one namespace.
        lDb.Roles[lGrantee.Name] = lGrantee;
      }
      foreach (XElement lUser in lRoot.Elements("Users").Elements("User"))
      {
        DbGrantee lGrantee = Grantee(lUser);
        lDb.Users[lGrantee.Name] = lGrantee;
      }
      lDb.Tablespaces.AddRange(lRoot.Elements("Tablespaces").Elements("Tablespace").Select(t => new DbTablespace { Name = Upper(t, "Name"), SizeMB = Number(t, "SizeMB"), FreeMB = Number(t, "FreeMB") }));
      foreach (XElement lSchemaElement in lRoot.Elements("Schema"))
      {
        // A schema here needs no user of the same name, whereas in Oracle each schema is the
        // schema of a user.
        DbSchema lSchema = new DbSchema { Name = Upper(lSchemaElement, "Name"), PerformanceRepository = Flag(lSchemaElement, "PerformanceRepository") };
        foreach (XElement lTableElement in lSchemaElement.Elements("Table"))
        {
          DbTable lTable = new DbTable
          {
            Owner = lSchema.Name, Name = Upper(lTableElement, "Name"), Rows = Number(lTableElement, "Rows"), Blocks = Number(lTableElement, "Blocks"),
            Tablespace = Upper(lTableElement, "Tablespace", "USERS")
          };
          lTable.Columns.AddRange(lTableElement.Elements("Column").Select(c => new DbColumn
          {
            Name = Upper(c, "Name"), DataType = Upper(c, "Type", "VARCHAR2"), Nullable = Text(c, "Nullable", "Y") != "N",
            Distinct = Number(c, "Distinct"), Nulls = Number(c, "Nulls")
          }));
          foreach (XElement lIndexElement in lTableElement.Elements("Index"))
          {
            DbIndex lIndex = new DbIndex
            {
              Owner = Upper(lIndexElement, "Owner", lSchema.Name), Name = Upper(lIndexElement, "Name"), Unique = Flag(lIndexElement, "Unique"),
              Tablespace = Upper(lIndexElement, "Tablespace", lTable.Tablespace)
            };
            lIndex.Columns.AddRange(lIndexElement.Elements("Column").Select(c => new DbIndexColumn
            {
              Name = Upper(c, "Name"), Descending = string.Equals(Text(c, "Order"), "DESC", StringComparison.OrdinalIgnoreCase), Expression = Text(c, "Expression")
            }));
            string lType = Upper(lIndexElement, "Type", "NORMAL");
            lIndex.IndexType = lIndex.Columns.Any(c => c.Expression != null) ? "FUNCTION-BASED " + lType : lType;
            lTable.Indexes.Add(lIndex);
          }
          lSchema.Tables.Add(lTable);
        }
        lSchema.Sources.AddRange(lSchemaElement.Elements("Source").Select(s => new DbSource { Owner = lSchema.Name, Name = Upper(s, "Name"), Type = Upper(s, "Type", "PROCEDURE"), Text = s.Value.Trim('\r', '\n') }));
        lDb.Schemas.Add(lSchema);
      }
      foreach (XElement lSqlElement in lRoot.Elements("SqlArea").Elements("Sql"))
      {
        lDb.Sqls.Add(new DbSql
        {
          SqlId = Text(lSqlElement, "Id"), Text = lSqlElement.Value.Trim(), ParsingSchema = Upper(lSqlElement, "ParsingSchema"), Module = Text(lSqlElement, "Module", ""),
          Action = Text(lSqlElement, "Action", ""), FirstLoadTime = Time(lSqlElement, "FirstLoadTime"), LastActiveTime = Time(lSqlElement, "LastActiveTime"),
          // A statement without Executions has aged out of the shared pool: only the snapshots still know it.
          Stat = lSqlElement.Attribute("Executions") == null ? null : Stat(lSqlElement)
        });
      }
      foreach (XElement lSnapElement in lRoot.Elements("Snapshots").Elements("Snapshot"))
      {
        // Snapshots and their figures come only from the file, and none are taken while the
        // program runs, unlike Oracle's periodic AWR snapshots.
        DbSnapshot lSnapshot = new DbSnapshot { Id = (int)Number(lSnapElement, "Id"), Begin = Time(lSnapElement, "Begin"), End = Time(lSnapElement, "End") };
        lSnapshot.Stats.AddRange(lSnapElement.Elements("Sql").Select(Stat));
        lDb.Snapshots.Add(lSnapshot);
      }
      lDb.Snapshots.Sort((a, b) => a.Id.CompareTo(b.Id));
      return lDb;
    }
    #endregion
  }
}
