/*
 * Answers privilege and schema questions for a connection profile by asking TConnectionManager for
 * that profile's session on every call. Nothing is cached, so each answer reflects the session as
 * it is at that moment. GetDatabasePrivilege builds a ConnectionPrivilege by checking SELECT
 * access on groups of dictionary views through Access. It then narrows the AWR answer by database
 * version and management-pack setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using OracleDb;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Database questions of a connection profile, answered through its open connection (TConnectionManager.GetSession);
  /// without one, CheckConnection is false and the answers are empty.
  /// </summary>
  public class TDBAccessHelper : IDisposable
  {
    private readonly string FConnectionProfile;

    public TDBAccessHelper(string aConnectionProfile)
    {
      FConnectionProfile = aConnectionProfile;
    }

    public void Dispose()
    {
    }

    public bool CheckConnection()
    {
      return TConnectionManager.GetSession(FConnectionProfile) != null;
    }

    public string CurrentSchema
    {
      get { return TConnectionManager.GetCurrentSchema(FConnectionProfile); }
    }

    /// <summary>
    /// The schemas a statement can be parsed under, one "ParsingUser" row each; null when not connected.
    /// </summary>
    public DataTable Schemas
    {
      get
      {
        OracleSession lSession = TConnectionManager.GetSession(FConnectionProfile);
        if (lSession == null)
        {
          return null;
        }
        // Copies only USERNAME from the session's schema list into a fresh one-column table,
        // keeping the same order.
        DataTable lTable = new DataTable("Schemas");
        lTable.Columns.Add("ParsingUser");
        foreach (DataRow lRow in lSession.GetSchemas().Rows)
        {
          lTable.Rows.Add(lRow["USERNAME"]);
        }
        return lTable;
      }
    }

    private static PrivAccess Access(string aUser, string aPurpose, OracleSession aSession, params string[] aViews)
    {
      // Every view is checked, so the message names all the missing ones. For example, lacking two
      // index views lists both, comma-separated, with the user and the purpose.
      List<string> lMissing = aViews.Where(v => !aSession.CanSelect(v)).ToList();
      return new PrivAccess
      {
        bHaveAccess = lMissing.Count == 0,
        ErrorReason = lMissing.Count == 0 ? string.Empty : string.Format(rcConnection.MissingSelect, aUser, string.Join(", ", lMissing), aPurpose),
        ErrorReasonShort = lMissing.Count == 0 ? string.Empty : rcConnection.MissingPrivilegeShort
      };
    }

    /// <summary>
    /// A ConnectionPrivilege worked out from the user's privileges and the database (version, management packs,
    /// repository); null when the profile is not connected.
    /// </summary>
    public object GetDatabasePrivilege(string aConnectionProfile)
    {
      // Uses the profile passed in, not the one given to the constructor.
      OracleSession lSession = TConnectionManager.GetSession(aConnectionProfile);
      if (lSession == null)
      {
        return null;
      }
      string lUser = lSession.UserName;
      ConnectionPrivilege lPrivilege = new ConnectionPrivilege();
      lPrivilege.PrivAllModules.Version = lSession.MajorVersion;
      TPrivUIA lUIA = lPrivilege.PrivUIA;
      lUIA.RecommendIndex = Access(lUser, rcConnection.RecommendIndexes, lSession, "SYS.DBA_TABLES", "SYS.DBA_TAB_COLUMNS", "SYS.DBA_INDEXES", "SYS.DBA_IND_COLUMNS");
      lUIA.SGA = Access(lUser, rcConnection.ReadSQLArea, lSession, "SYS.V_$SQLAREA");
      lUIA.AWR = Access(lUser, rcConnection.ReadAWR, lSession, "SYS.DBA_HIST_SNAPSHOT", "SYS.DBA_HIST_SQLSTAT", "SYS.DBA_HIST_SQLTEXT");
      // The AWR result is replaced only when its views were readable: first for a major version
      // below 10, otherwise when the management-pack access lacks DIAGNOSTIC, each case with its
      // own message.
      if (lUIA.AWR.bHaveAccess && lSession.MajorVersion < 10)
      {
        lUIA.AWR = new PrivAccess { ErrorReason = string.Format(rcConnection.AWRNeedsVersion10, lSession.Database.Name, lSession.Version), ErrorReasonShort = rcConnection.MissingPrivilegeShort };
      }
      else if (lUIA.AWR.bHaveAccess && !lSession.Database.ManagementPackAccess.Contains("DIAGNOSTIC"))
      {
        lUIA.AWR = new PrivAccess
        {
          ErrorReason = string.Format(rcConnection.AWRNeedsDiagnosticsPack, lSession.Database.ManagementPackAccess, lSession.Database.Name),
          ErrorReasonShort = rcConnection.AWRNeedsDiagnosticsPackShort
        };
      }
      // Evaluated after those checks, so it is false whenever AWR was refused for any reason.
      lUIA.AWRDBAHistSQLSummary = lUIA.AWR.bHaveAccess && lSession.CanSelect("SYS.DBA_HIST_SQL_SUMMARY");
      // Depends only on whether the session reports a performance repository, not on any view
      // privilege.
      lUIA.FoglightPA = lSession.HasPerformanceRepository ? new PrivAccess { bHaveAccess = true, ErrorReason = string.Empty, ErrorReasonShort = string.Empty }
        : new PrivAccess { ErrorReason = string.Format(rcConnection.NoPerformanceRepository, lUser, lSession.Database.Name), ErrorReasonShort = rcConnection.NoPerformanceRepositoryShort };
      // Returned as object, so callers must cast the result to ConnectionPrivilege.
      return lPrivilege;
    }
  }
}
