using System;
using System.Data;
using OracleDb;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Dictionary look-ups of a connection profile for the scanner and the index pages (existing indexes, their
  /// columns and expressions, the performance repository). Without an open connection the tables are empty.
  /// </summary>
  public class TScanDBAccessHelper : IDisposable
  {
    private readonly string FConnectionProfile;

    public TScanDBAccessHelper(string aConnectionProfile)
    {
      FConnectionProfile = aConnectionProfile ?? string.Empty;
    }

    public void Dispose()
    {
    }

    private OracleSession Session
    {
      get { return TConnectionManager.GetSession(FConnectionProfile); }
    }

    public string ConnProfileStr
    {
      get { return FConnectionProfile; }
    }

    public string CurrentSchema
    {
      get { return TConnectionManager.GetCurrentSchema(FConnectionProfile); }
    }

    /// <summary>
    /// Whether the database holds a performance-analysis repository this user can read.
    /// </summary>
    public bool PA_HasValidQuestPA
    {
      get
      {
        OracleSession lSession = Session;
        return lSession != null && lSession.HasPerformanceRepository;
      }
    }

    private string SchemaOrCurrent(OracleSession aSession, string aSchema)
    {
      return string.IsNullOrEmpty(aSchema) ? aSession.CurrentSchema : aSchema;
    }

    /// <summary>
    /// The table's indexes: OWNER, INDEX_NAME, INDEX_TYPE, UNIQUENESS, TABLE_OWNER, TABLE_NAME, TABLESPACE_NAME, DISTINCT_KEYS.
    /// </summary>
    public DataTable GetTableAllIndexes(string aTable, string aSchema)
    {
      OracleSession lSession = Session;
      return lSession == null ? new DataTable() : lSession.GetIndexes(SchemaOrCurrent(lSession, aSchema), aTable);
    }

    /// <summary>
    /// The columns of the table's indexes: INDEX_OWNER, INDEX_NAME, COLUMN_NAME, COLUMN_POSITION (decimal), DESCEND, ...
    /// </summary>
    public DataTable GetTableColumnsOfIndex(string aTable, string aSchema)
    {
      OracleSession lSession = Session;
      return lSession == null ? new DataTable() : lSession.GetIndexColumns(SchemaOrCurrent(lSession, aSchema), aTable);
    }

    /// <summary>
    /// The expression of a function-based index column at that position (COLUMN_EXPRESSION).
    /// </summary>
    public DataTable GetFunctionalIndexExpression(string aIndexSchema, string aIndexName, int aColumnPosition)
    {
      OracleSession lSession = Session;
      return lSession == null ? new DataTable() : lSession.GetIndexExpressions(SchemaOrCurrent(lSession, aIndexSchema), aIndexName, aColumnPosition);
    }
  }
}
