// Stands in for the analysis engine: the criteria lists and charts from the database's SQL area and snapshots,
// collecting a workload's SQL (SQL area, AWR snapshots, performance repository, or manual and scanned SQL) with
// its statistics and plans, scanning text for SQL and an object's source.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using OracleDb;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.SQLWorkload;
using CollectCriteria = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace UIALib
{
  internal static class Collector
  {
    /// <summary>One statement gathered from a source, with its figures in total and per snapshot.</summary>
    private class Gathered
    {
      public string Key;
      public string Text;
      public Dictionary<string, object> Keys = new Dictionary<string, object>();
      public Dictionary<string, object> Info = new Dictionary<string, object>();
      public Dictionary<string, double> Total = new Dictionary<string, double>();
      public Dictionary<string, Dictionary<string, double>> Slots = new Dictionary<string, Dictionary<string, double>>();
    }

    private static readonly string[] FStatColumns = { "EXECUTIONS", "ELAPSED_TIME", "CPU_TIME", "BUFFER_GETS", "DISK_READS", "ROWS_PROCESSED" };

    #region helpers
    private static double Num(DataRow aRow, string aColumn)
    {
      return aRow[aColumn] == DBNull.Value ? 0 : Convert.ToDouble(aRow[aColumn], CultureInfo.InvariantCulture);
    }

    private static string Str(DataRow aRow, string aColumn)
    {
      return aRow[aColumn] == DBNull.Value ? "" : Convert.ToString(aRow[aColumn], CultureInfo.InvariantCulture);
    }

    /// <summary>A filter value: empty means any; several values may be given separated by commas.</summary>
    private static bool Matches(string aValue, string aFilter)
    {
      if (string.IsNullOrWhiteSpace(aFilter))
        return true;
      return aFilter.Split(',').Any(f => string.Equals(f.Trim(), aValue ?? "", StringComparison.OrdinalIgnoreCase));
    }

    private static DataTable DaySnapshots(OracleSession aSession, DateTime aDate)
    {
      DateTime lDay = (aDate == DateTime.MinValue || aDate == SQLWorkloadXML.ZeroDateTime ? DateTime.Today : aDate).Date;
      return aSession.GetSnapshots(lDay, lDay.AddDays(1));
    }

    private static DataTable SnapshotStats(OracleSession aSession, IEnumerable<int> aSnapIDs)
    {
      List<int> lIDs = aSnapIDs.ToList();
      DataTable lStats = lIDs.Count == 0 ? null : aSession.GetSnapshotSqlStats(lIDs.Min(), lIDs.Max());
      if (lStats != null)
        foreach (DataRow lRow in lStats.Select().Where(r => !lIDs.Contains((int)Num(r, "SNAP_ID"))))
          lStats.Rows.Remove(lRow);
      return lStats;
    }

    private static SnapshotStat Snapshot(DataRow aSnap, IEnumerable<DataRow> aStats)
    {
      SnapshotStat lStat = new SnapshotStat
      {
        ID = ((int)Num(aSnap, "SNAP_ID")).ToString(), StartTime = (DateTime)aSnap["BEGIN_INTERVAL_TIME"], EndTime = (DateTime)aSnap["END_INTERVAL_TIME"]
      };
      lStat.Name = lStat.StartTime.ToShortTimeString() + " - " + lStat.EndTime.ToShortTimeString();
      List<DataRow> lRows = aStats.ToList();
      lStat.Values[CriteriaGraphData.ElapsedTime] = lRows.Sum(r => Num(r, "ELAPSED_TIME_DELTA")) / 1e6;
      lStat.Values[CriteriaGraphData.CPU] = lRows.Sum(r => Num(r, "CPU_TIME_DELTA")) / 1e6;
      lStat.Values[CriteriaGraphData.Waits] = Math.Max(0, lStat.Values[CriteriaGraphData.ElapsedTime] - lStat.Values[CriteriaGraphData.CPU]);
      lStat.Values[CriteriaGraphData.IO] = lRows.Sum(r => Num(r, "DISK_READS_DELTA"));
      lStat.Values[CriteriaGraphData.Blocks] = lRows.Sum(r => Num(r, "BUFFER_GETS_DELTA"));
      lStat.Values[CriteriaGraphData.SQLCountOfSniped] = lRows.Select(r => Str(r, "SQL_ID")).Distinct().Count();
      return lStat;
    }

    /// <summary>Whether a snapshot row passes the set's criteria (AWR schema/module/action, or the repository's user/module/action).</summary>
    private static bool Passes(DataRow aRow, CollectCriteria c)
    {
      if (c == null)
        return true;
      bool lPA = c.Source == CollectSource.PA;
      return Matches(Str(aRow, "PARSING_SCHEMA_NAME"), lPA ? c.DBUserValue : c.SQLSchema)
        && Matches(Str(aRow, "MODULE"), lPA ? c.PAModuleValue : c.Module) && Matches(Str(aRow, "ACTION"), lPA ? c.PAActionValue : c.Action);
    }

    /// <summary>AWR snapshots may be read only with the Diagnostic Pack enabled; the repository must be there.</summary>
    private static void CheckSource(OracleSession aSession, CollectSource aSource)
    {
      if (aSource == CollectSource.AWR && !(aSession.Database.ManagementPackAccess ?? "").Contains("DIAGNOSTIC"))
        throw new EngineError("The database does not allow AWR to be read: CONTROL_MANAGEMENT_PACK_ACCESS does not include the Diagnostic Pack.");
      if (aSource == CollectSource.PA && !aSession.HasPerformanceRepository)
        throw new EngineError("The database has no performance repository that this connection can read.");
    }
    #endregion

    #region criteria lists and charts
    /// <summary>
    /// The values of one criteria list: modules, actions, schemas (users), snapshot ids or the instance, for the day
    /// given (from the snapshots) or from the SQL area. Program and client information are not recorded by the database.
    /// </summary>
    public static void CriteriaValues(Request r)
    {
      CriteriaValueList lList;
      SQLWorkloadOracleCommon.ReadKeyValues(r.Xml, out lList);
      OracleSession lSession = Engine.Session(lList.ConnectionProfile);
      string lArgument = lList.Argument ?? "";
      CheckSource(lSession, lArgument.StartsWith("AWR") ? CollectSource.AWR : lArgument.StartsWith("PA") ? CollectSource.PA : CollectSource.SGA);
      List<string> lValues;
      if (lArgument.EndsWith("SnapID"))
        lValues = DaySnapshots(lSession, lList.Date).Select().Select(s => ((int)Num(s, "SNAP_ID")).ToString()).ToList();
      else if (lArgument.EndsWith("Instance"))
        lValues = new List<string> { lSession.Database.InstanceName };
      else
      {
        string lColumn = lArgument.EndsWith("Module") ? "MODULE" : lArgument.EndsWith("Action") ? "ACTION"
          : lArgument.EndsWith("Program") || lArgument.EndsWith("ClientInfo") ? null : "PARSING_SCHEMA_NAME";
        IEnumerable<DataRow> lRows = lArgument.StartsWith("AWR") || lArgument.StartsWith("PA")
          ? SnapshotStats(lSession, DaySnapshots(lSession, lList.Date).Select().Select(s => (int)Num(s, "SNAP_ID"))).Select()
          : lSession.GetSqlArea(null, null, null).Select();
        lValues = lColumn == null ? new List<string>() : lRows.Select(x => Str(x, lColumn)).Distinct().OrderBy(v => v).ToList();
      }
      if (r.Command == UIACommand.GetCriteriaKeyValueList)
        lList.KeyValues = lValues.Select(v => new KeyValueString(v, v, lArgument)).ToList();
      else
        lList.Values = lValues;
      r.Send("<Sets><Set>" + SQLWorkloadOracleCommon.Write(lList) + "</Set></Sets>");
    }

    /// <summary>The day's snapshots with the workload of the statements that pass the criteria.</summary>
    public static void DayWorkload(Request r)
    {
      CollectCriteria c = r.Set.CollectCriteria;
      OracleSession lSession = Engine.Session(r.Set.ConnectionProfile ?? r.Set.SourceConnectionProfile);
      CheckSource(lSession, c == null ? CollectSource.AWR : c.Source);
      DataTable lSnaps = DaySnapshots(lSession, c == null ? DateTime.Today : c.Date);
      DataTable lStats = SnapshotStats(lSession, lSnaps.Select().Select(s => (int)Num(s, "SNAP_ID")));
      List<SnapshotStat> lList = lSnaps.Select().Select(s => Snapshot(s, lStats.Select().Where(x => Num(x, "SNAP_ID") == Num(s, "SNAP_ID") && Passes(x, c)))).ToList();
      r.Send(SQLWorkloadXML.WriteSnapshots(lList));
    }

    /// <summary>Per snapshot of the day: the statements in the SQL area then (scanned) and those the snapshot captured.</summary>
    public static void AWRSummary(Request r)
    {
      CriteriaValueList lList;
      SQLWorkloadOracleCommon.ReadKeyValues(r.Xml, out lList);
      OracleSession lSession = Engine.Session(lList.ConnectionProfile);
      CheckSource(lSession, CollectSource.AWR);
      DataTable lSnaps = DaySnapshots(lSession, lList.Date);
      DataTable lStats = SnapshotStats(lSession, lSnaps.Select().Select(s => (int)Num(s, "SNAP_ID")));
      DataRow[] lArea = lSession.GetSqlArea(null, null, null).Select();
      List<SnapshotStat> lResult = new List<SnapshotStat>();
      foreach (DataRow lSnap in lSnaps.Rows)
      {
        SnapshotStat lStat = Snapshot(lSnap, lStats.Select().Where(x => Num(x, "SNAP_ID") == Num(lSnap, "SNAP_ID")));
        lStat.Values[CriteriaGraphData.SQLCountOfScanned] = Math.Max(lStat.Values[CriteriaGraphData.SQLCountOfSniped],
          lArea.Count(a => (DateTime)a["FIRST_LOAD_TIME"] < lStat.EndTime && (DateTime)a["LAST_ACTIVE_TIME"] >= lStat.StartTime));
        lResult.Add(lStat);
      }
      r.Send(SQLWorkloadXML.WriteSnapshots(lResult));
    }

    /// <summary>The SQL area's workload per schema, or per module or action of one schema.</summary>
    public static void SGAGraph(Request r)
    {
      SGAGraphArgument lArgument;
      SQLWorkloadOracleCommon.Read(r.Xml, out lArgument);
      OracleSession lSession = Engine.Session(lArgument.ConnectionProfile);
      string lColumn = lArgument.Argument == "SQLAreaModule" ? "MODULE" : lArgument.Argument == "SQLAreaAction" ? "ACTION" : "PARSING_SCHEMA_NAME";
      DataTable lArea = lSession.GetSqlArea(lColumn == "PARSING_SCHEMA_NAME" ? null : lArgument.Schema, null, null);
      List<SnapshotStat> lResult = new List<SnapshotStat>();
      foreach (IGrouping<string, DataRow> lGroup in lArea.Select().GroupBy(x => Str(x, lColumn)).OrderBy(g => g.Key))
      {
        SnapshotStat lStat = new SnapshotStat { ID = lGroup.Key, Name = lGroup.Key };
        lStat.Values[CriteriaGraphData.ElapsedTime] = lGroup.Sum(x => Num(x, "ELAPSED_TIME")) / 1e6;
        lStat.Values[CriteriaGraphData.CPU] = lGroup.Sum(x => Num(x, "CPU_TIME")) / 1e6;
        lStat.Values[CriteriaGraphData.Waits] = Math.Max(0, lStat.Values[CriteriaGraphData.ElapsedTime] - lStat.Values[CriteriaGraphData.CPU]);
        lStat.Values[CriteriaGraphData.IO] = lGroup.Sum(x => Num(x, "DISK_READS"));
        lStat.Values[CriteriaGraphData.Blocks] = lGroup.Sum(x => Num(x, "BUFFER_GETS"));
        lStat.Values[CriteriaGraphData.SQLCountOfScanned] = lGroup.Count();
        lResult.Add(lStat);
      }
      r.Send(SQLWorkloadXML.WriteSnapshots(lResult));
    }

    public static void DDL(Request r)
    {
      r.Send(SQLWorkloadOracleCommon.WriteDDL(Source(r.Set)));
    }

    private static string Source(Set aSet)
    {
      ScanCriteria s = aSet.ScanCriteria;
      string lText = s == null ? null : Engine.Session(aSet.ConnectionProfile).GetObjectSource(s.DBObjSchema, s.DBObjName, s.DBObjType);
      if (lText == null)
        throw new EngineError(string.Format("The object {0}.{1} was not found.", s == null ? "" : s.DBObjSchema, s == null ? "" : s.DBObjName));
      return lText;
    }
    #endregion

    #region scan
    /// <summary>
    /// Finds the SQL in the text the scan criteria name (the clipboard, a file or a database object) with the scan
    /// options, and streams it as the set's scanned SQL in batches.
    /// </summary>
    public static void Scan(Request r)
    {
      ScanCriteria s = r.Set.ScanCriteria ?? ScanCriteria.NewClipboard();
      ScanOptions o = s.Options ?? new ScanOptions { SkipComment = true, SkipDual = true, MatchKeyWord = true };
      string lText;
      string lSource;
      string lPath = null;
      string lObject = null;
      switch (s.Type)
      {
        case ScanType.File:
          lText = File.ReadAllText(s.FileName);
          lSource = "File";
          lPath = Path.GetDirectoryName(s.FileName);
          lObject = Path.GetFileName(s.FileName);
          break;
        case ScanType.DB:
        case ScanType.DBObject:
          lText = Source(r.Set);
          lSource = s.DBObjType;
          lPath = s.DBObjSchema;
          lObject = s.DBObjName;
          break;
        default:
          lText = ClipboardText();
          lSource = "Clipboard";
          break;
      }
      // A program source's SQL stands in its string literals; any other text is read as a script.
      bool lProgram = s.Type == ScanType.File && SqlReader.IsProgramSource(s.FileName);
      // Columns of each line before NumOfSkipChar are not program text; a line ending in ContinChar goes on.
      string[] lLines = (lText ?? "").Replace("\r\n", "\n").Split('\n');
      for (int i = 0; i < lLines.Length; i++)
      {
        if (lProgram && o.SkipComment && SqlReader.IsCommentLine(s.FileName, lLines[i]))
          lLines[i] = "";
        lLines[i] = lLines[i].Length > o.NumOfSkipChar ? lLines[i].Substring(o.NumOfSkipChar) : "";
        if (!string.IsNullOrEmpty(o.ContinChar) && lLines[i].TrimEnd().EndsWith(o.ContinChar))
          lLines[i] = lLines[i].TrimEnd().Substring(0, lLines[i].TrimEnd().Length - o.ContinChar.Length) + " ";
      }
      string lBody = string.Join("\n", lLines);
      if (!o.SkipComment && !lProgram)
        lBody = System.Text.RegularExpressions.Regex.Replace(lBody, @"--|/\*|\*/", m => new string(' ', m.Length));
      List<Tuple<int, string>> lFound = lProgram ? SqlReader.SplitSource(lBody, s.FileName, o.SkipComment, o.MatchKeyWord) : SqlReader.Split(lBody, o.MatchKeyWord);
      ScannedSQLs lAll = new ScannedSQLs();
      for (int i = 0; i < lFound.Count && !r.Job.Stopping; i++)
      {
        SqlShape lShape = SqlReader.Read(lFound[i].Item2);
        if (lShape == null || (o.SkipDual && lShape.Tables.Count == 0 && lShape.Type == TSQLStatementType.Select))
          continue;
        int lOffset = lFound[i].Item1;
        int lLineStart = lOffset == 0 ? 0 : lBody.LastIndexOf('\n', lOffset - 1) + 1;
        lAll.Add(new ScannedSQL
        {
          ID = lAll.Count.ToString(), Selected = true, SQLText = lFound[i].Item2, Line = lBody.Take(lOffset).Count(ch => ch == '\n') + 1,
          Column = lOffset - lLineStart + 1 + o.NumOfSkipChar, REF = 1,
          Source = lSource, SourceType = s.Type.ToString(), PathOrOwner = lPath, FileOrObject = lObject
        });
        if (lAll.Count % 20 == 0)
          SendScanned(r, lAll.Skip(lAll.Count - 20), (i + 1) * 100 / lFound.Count);
      }
      SendScanned(r, lAll.Skip(lAll.Count / 20 * 20), 100);
    }

    private static void SendScanned(Request r, IEnumerable<ScannedSQL> aBatch, int aPercent)
    {
      Set lReply = r.Set.IDCopy();
      lReply.CollectCriteria = new CollectCriteria { Source = CollectSource.Manual, ScannedSQLs = new ScannedSQLs() };
      lReply.CollectCriteria.ScannedSQLs.AddRange(aBatch);
      lReply.Progress = new Progress { Type = "Scan", Stage = aPercent == 100 ? "Done" : "Scanning", Percent = aPercent };
      r.Send(lReply);
    }

    private static string ClipboardText()
    {
      string lText = null;
      Thread lThread = new Thread(() => { lText = System.Windows.Forms.Clipboard.GetText(); });
      lThread.SetApartmentState(ApartmentState.STA);
      lThread.Start();
      lThread.Join();
      return lText;
    }
    #endregion

    #region collect
    /// <summary>
    /// StartCollect: gathers the SQL from the set's source (SCFillingSQL), then explains each statement on the target
    /// (SCFillingPlan) and ends at SCAllFilled. Resume goes on with the explaining where a pause left it, or explains
    /// every statement again after a restart on a new target. A stop ends in SCAbortedSQL or SCPausedPlan.
    /// </summary>
    public static void Collect(Request r)
    {
      Set lSet = r.Stored;
      bool lGather;
      lock (lSet)
      {
        if (r.Command == UIACommand.StartCollect && r.Set.CollectCriteria != null)
        {
          lSet.CollectCriteria = r.Set.CollectCriteria;
          lSet.SourceConnectionProfile = r.Set.SourceConnectionProfile ?? lSet.SourceConnectionProfile;
          lSet.SourceParsingSchema = r.Set.SourceParsingSchema ?? lSet.SourceParsingSchema;
        }
        lSet.ConnectionProfile = r.Set.ConnectionProfile ?? lSet.ConnectionProfile;
        lSet.ParsingSchema = r.Set.ParsingSchema ?? lSet.ParsingSchema;
        lGather = r.Command == UIACommand.StartCollect || lSet.SQLs == null || !(lSet.State == SetState.SCPausedPlan || lSet.State == SetState.SCRestarted
          || lSet.State == SetState.SCErrorFillingPlan || lSet.State == SetState.SCAllFilled);
        lSet.ErrorMessage = null;
        lSet.RunMode = RunMode.Stopped;
      }
      if (lGather)
      {
        Send(r, lSet, SetState.SCFillingSQL, new Progress { Type = "Collect", Stage = "Consolidating" }, null);
        List<Gathered> lGathered;
        try
        {
          lGathered = Gather(lSet, r.Job);
        }
        catch (Exception ex)
        {
          lock (lSet)
            lSet.ErrorMessage = ex.Message;
          Send(r, lSet, SetState.SCErrorFillingSQL, null, null);
          throw;
        }
        if (!r.Job.Stopping)
        {
          WorkloadSQLs lSQLs = Build(lSet, lGathered);
          lock (lSet)
          {
            lSet.SQLs = new WorkloadSQLs();
            lSet.UpdatedPlanSQLID = TOracleCommon.DEFAULT_NUMBER;
          }
          // The set holds the statements sent so far, so that an aborted collection keeps those the program has.
          for (int i = 0; i < lSQLs.Count && !r.Job.Stopping; i += 20)
          {
            lock (lSet)
            {
              lSet.SQLs.AddRange(lSQLs.Skip(i).Take(20));
              lSet.SQLCounters = WorkloadStore.Count(lSet.SQLs);
            }
            Send(r, lSet, SetState.SCFillingSQL, null, lSQLs.Skip(i).Take(20));
          }
        }
        // A stop while the statements are gathered aborts the collection.
        if (r.Job.Stopping)
        {
          Send(r, lSet, SetState.SCAbortingSQL, null, null);
          Send(r, lSet, SetState.SCAbortedSQL, null, null);
          return;
        }
      }
      Validate(r, lSet);
    }

    /// <summary>Stores the state and sends the set's base fields with the progress and a batch of statements.</summary>
    private static void Send(Request r, Set aSet, SetState aState, Progress aProgress, IEnumerable<WorkloadSQL> aBatch)
    {
      string lDoc;
      lock (aSet)
      {
        aSet.State = aState;
        r.Engine.Touch(aSet);
        Set lReply = WorkloadStore.Base(aSet);
        lReply.Progress = aProgress;
        if (aBatch != null)
        {
          lReply.SQLs = new WorkloadSQLs();
          foreach (WorkloadSQL lSQL in aBatch)
            lReply.SQLs.Add(WorkloadStore.ListSQL(lSQL));
        }
        lDoc = Engine.Doc(lReply);
      }
      r.Send(lDoc);
    }

    /// <summary>The statements of the set's source; a stop asked for ends the gathering early.</summary>
    private static List<Gathered> Gather(Set aSet, Job aJob)
    {
      CollectCriteria c = aSet.CollectCriteria ?? new CollectCriteria { Source = CollectSource.SGA };
      List<Gathered> lList = new List<Gathered>();
      if (c.Source == CollectSource.Manual)
      {
        List<ScannedSQL> lScanned = (c.ScannedSQLs ?? new ScannedSQLs()).ToList();
        foreach (ScannedSQL s in (lScanned.Any(x => x.Selected) ? lScanned.Where(x => x.Selected) : lScanned).TakeWhile(x => !aJob.Stopping))
        {
          Gathered g = new Gathered { Text = s.SQLText };
          g.Keys["SOURCE"] = s.Source ?? s.SourceType ?? "";
          g.Keys["FILE_OR_OBJECT"] = s.FileOrObject ?? "";
          // A statement from a database object runs as the object's owner.
          if (s.SourceType != "File" && !string.IsNullOrEmpty(s.PathOrOwner))
            g.Keys["OWNER"] = s.PathOrOwner;
          g.Info["LINE"] = s.Line;
          g.Info["COLUMN"] = s.Column;
          g.Total["REF"] = Math.Max(1, s.REF);
          lList.Add(g);
        }
        return lList;
      }
      OracleSession lSession = Engine.Session(aSet.SourceConnectionProfile ?? aSet.ConnectionProfile);
      if (c.Source == CollectSource.SGA)
      {
        // The SQL area holds the statements of now: the workload is collected on the day it is read.
        lock (aSet)
          c.Date = DateTime.Now;
        foreach (DataRow lRow in lSession.GetSqlArea(null, null, null).Select().TakeWhile(x => !aJob.Stopping))
        {
          if (!Matches(Str(lRow, "PARSING_SCHEMA_NAME"), c.SQLSchema) || !Matches(Str(lRow, "MODULE"), c.Module) || !Matches(Str(lRow, "ACTION"), c.Action))
            continue;
          // Bars picked on the SQL area chart narrow the choice further.
          List<SnapshotStat> lPicked = c.SQLAreaStats == null ? new List<SnapshotStat>() : c.SQLAreaStats.Where(x => x.Selected).ToList();
          string lPickedColumn = c.SQLAreaStats == null ? null : c.SQLAreaStats.SGAValue == SGAValue.Module ? "MODULE" : c.SQLAreaStats.SGAValue == SGAValue.Action ? "ACTION" : "PARSING_SCHEMA_NAME";
          if (lPicked.Count > 0 && !lPicked.Any(x => x.ID == Str(lRow, lPickedColumn)))
            continue;
          Gathered g = new Gathered { Key = Str(lRow, "SQL_ID"), Text = Str(lRow, "SQL_FULLTEXT") };
          g.Keys["SQL_ID"] = g.Key;
          g.Keys["PARSING_SCHEMA_NAME"] = Str(lRow, "PARSING_SCHEMA_NAME");
          g.Info["MODULE"] = Str(lRow, "MODULE");
          g.Info["ACTION"] = Str(lRow, "ACTION");
          g.Info["FIRST_LOAD_TIME"] = lRow["FIRST_LOAD_TIME"];
          g.Info["LAST_ACTIVE_TIME"] = lRow["LAST_ACTIVE_TIME"];
          foreach (string lColumn in FStatColumns)
            g.Total[lColumn] = Num(lRow, lColumn);
          lList.Add(g);
        }
        return lList;
      }
      // AWR and the performance repository: the chosen snapshots of the day (all of them when none is chosen).
      CheckSource(lSession, c.Source);
      List<int> lSnaps = (c.SnapIDs ?? new List<SnapshotStat>()).Where(x => x.Selected).Select(x => int.Parse(x.ID)).ToList();
      if (lSnaps.Count == 0)
        lSnaps = DaySnapshots(lSession, c.Date).Select().Select(s => (int)Num(s, "SNAP_ID")).ToList();
      Dictionary<string, Gathered> lByID = new Dictionary<string, Gathered>();
      foreach (DataRow lRow in (SnapshotStats(lSession, lSnaps) ?? new DataTable()).Select().TakeWhile(x => !aJob.Stopping))
      {
        if (!Passes(lRow, c))
          continue;
        Gathered g;
        string lID = Str(lRow, "SQL_ID");
        if (!lByID.TryGetValue(lID, out g))
        {
          g = lByID[lID] = new Gathered { Key = lID, Text = lSession.GetSqlText(lID) };
          g.Keys["SQL_ID"] = lID;
          g.Keys["PARSING_SCHEMA_NAME"] = Str(lRow, "PARSING_SCHEMA_NAME");
          g.Info["MODULE"] = Str(lRow, "MODULE");
          g.Info["ACTION"] = Str(lRow, "ACTION");
        }
        Dictionary<string, double> lSlot = g.Slots[((int)Num(lRow, "SNAP_ID")).ToString()] = new Dictionary<string, double>();
        foreach (string lColumn in FStatColumns)
        {
          lSlot[lColumn + "_DELTA"] = Num(lRow, lColumn + "_DELTA");
          double lTotal;
          g.Total.TryGetValue(lColumn + "_DELTA", out lTotal);
          g.Total[lColumn + "_DELTA"] = lTotal + lSlot[lColumn + "_DELTA"];
        }
      }
      IEnumerable<Gathered> lResult = lByID.Values.Where(g => g.Text != null).OrderByDescending(g => g.Total["ELAPSED_TIME_DELTA"]);
      return (c.AWRTopNSQL > 0 ? lResult.Take(c.AWRTopNSQL) : lResult).ToList();
    }

    /// <summary>The workload's statements "0".."n-1": types read, SELECT INTO converted, repeats and non-DML set aside.</summary>
    private static WorkloadSQLs Build(Set aSet, List<Gathered> aGathered)
    {
      WorkloadSQLs lSQLs = new WorkloadSQLs();
      HashSet<string> lSeen = new HashSet<string>();
      TimeslotedRefIDs lSlots = new TimeslotedRefIDs { DictTimeslot = new Dictionary<string, List<int>>() };
      foreach (Gathered g in aGathered.Where(x => !string.IsNullOrWhiteSpace(x.Text)))
      {
        int lID = lSQLs.Count;
        // A statement without an id of its own (manual or scanned SQL) is named as the SQL tab names it.
        WorkloadSQL s = new WorkloadSQL(lID.ToString()) { Name = "SQL " + (lID + 1), CollectedSQLID = lID.ToString(), CollectedSQLName = g.Key ?? "SQL " + (lID + 1), SQLText = g.Text.Trim() };
        string lConverted = SqlReader.RemoveSelectInto(s.SQLText);
        if (lConverted != null)
        {
          s.SQLTextBeforeConversion = s.SQLText;
          s.SQLText = lConverted;
          s.Conversions = "The INTO clause of the PL/SQL SELECT statement was removed.";
        }
        string lOneLine = string.Join(" ", s.SQLText.Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries));
        s.SQLTextShort = lOneLine.Length > 100 ? lOneLine.Substring(0, 100) + "..." : lOneLine;
        SqlShape lShape = SqlReader.Read(s.SQLText);
        s.SQLType = lShape == null ? TSQLStatementType.Select : lShape.Type;
        s.OriginalSQLStatus = lShape == null ? SQLState.Invalid : SQLState.ReadyForValidation;
        s.SystemIgnore = lShape == null ? SystemIgnore.Invalid : !lSeen.Add(SqlReader.Normalize(s.SQLText)) ? SystemIgnore.Duplicate : SystemIgnore.NotToBeIgnored;
        s.SQLKeyList = g.Keys;
        s.SQLInfoList = g.Info;
        s.ActualStatList = new TimeslotStat<Dictionary<string, double>> { Total = g.Total };
        s.NumOfExecution = new TimeslotStat<double> { Total = g.Total.ContainsKey("REF") ? g.Total["REF"] : g.Total.ContainsKey("EXECUTIONS") ? g.Total["EXECUTIONS"] : g.Total["EXECUTIONS_DELTA"] };
        // The executions are the statement's count (NumOfExecution), which the pages show beside its other statistics.
        g.Total.Remove("EXECUTIONS");
        g.Total.Remove("EXECUTIONS_DELTA");
        foreach (KeyValuePair<string, Dictionary<string, double>> lSlot in g.Slots)
        {
          s.ActualStatList.Timeslots[lSlot.Key] = lSlot.Value;
          s.NumOfExecution.Timeslots[lSlot.Key] = lSlot.Value["EXECUTIONS_DELTA"];
          if (!lSlots.DictTimeslot.ContainsKey(lSlot.Key))
            lSlots.DictTimeslot[lSlot.Key] = new List<int>();
          lSlots.DictTimeslot[lSlot.Key].Add(lID);
        }
        lSQLs.Add(s);
      }
      lock (aSet)
        aSet.TimeslotedSQLIDs = lSlots.DictTimeslot.Count > 0 ? lSlots : null;
      return lSQLs;
    }

    /// <summary>
    /// The schemas a table without schema is looked for in: the owner of the object the statement was scanned from
    /// alone, else the target's, the statement's own and the session's.
    /// </summary>
    internal static IEnumerable<string> Schemas(Set aSet, WorkloadSQL aSQL, OracleSession aSession)
    {
      object lSchema = null, lOwner = null;
      if (aSQL.SQLKeyList != null)
      {
        aSQL.SQLKeyList.TryGetValue("PARSING_SCHEMA_NAME", out lSchema);
        aSQL.SQLKeyList.TryGetValue("OWNER", out lOwner);
      }
      return lOwner != null ? new[] { lOwner as string } : new[] { aSet.ParsingSchema, lSchema as string, aSession.CurrentSchema };
    }

    /// <summary>Explains the statements on the target, from where the last pause left off, in batches.</summary>
    private static void Validate(Request r, Set aSet)
    {
      int lFrom;
      WorkloadSQLs lSQLs;
      lock (aSet)
      {
        lSQLs = aSet.SQLs;
        lFrom = aSet.State == SetState.SCPausedPlan ? aSet.UpdatedPlanSQLID + 1 : 0;
      }
      Send(r, aSet, SetState.SCFillingPlan, new Progress { Type = "Collect", Stage = "Validating", Percent = lFrom * 100 / Math.Max(1, lSQLs.Count) }, null);
      Catalog lCatalog;
      try
      {
        lCatalog = lSQLs.Count == 0 ? null : new Catalog(Engine.Session(aSet.ConnectionProfile ?? aSet.SourceConnectionProfile));
      }
      catch (Exception ex)
      {
        lock (aSet)
          aSet.ErrorMessage = ex.Message;
        Send(r, aSet, SetState.SCErrorFillingPlan, null, null);
        throw;
      }
      List<WorkloadSQL> lBatch = new List<WorkloadSQL>();
      for (int i = lFrom; i < lSQLs.Count; i++)
      {
        if (r.Job.Stopping)
        {
          Send(r, aSet, SetState.SCPausingPlan, null, null);
          Send(r, aSet, SetState.SCPausedPlan, null, null);
          return;
        }
        WorkloadSQL s = lSQLs[i];
        if (SqlReader.Read(s.SQLText) != null)
          Explain(aSet, s, lCatalog);
        lBatch.Add(s);
        if (lBatch.Count == 20 || i == lSQLs.Count - 1)
        {
          lock (aSet)
          {
            aSet.UpdatedPlanSQLID = i;
            aSet.SQLCounters = WorkloadStore.Count(lSQLs);
          }
          Send(r, aSet, SetState.SCFillingPlan, new Progress { Type = "Collect", Stage = "Validating", Percent = (i + 1) * 100 / lSQLs.Count }, lBatch);
          lBatch.Clear();
        }
      }
      string lMissing;
      lock (aSet)
      {
        aSet.SQLCounters = WorkloadStore.Count(lSQLs);
        // The tables the used statements read, which the index search works on.
        aSet.NumberOfTableToRecommendIndexes = lSQLs.Where(WorkloadStore.IsUsed).Select(s => lCatalog.Bind(SqlReader.Read(s.SQLText), Schemas(aSet, s, lCatalog.Session), out lMissing))
          .Where(b => b != null).SelectMany(b => b.Tables.Select(t => t.Table)).Distinct().Count();
      }
      Send(r, aSet, SetState.SCAllFilled, new Progress { Type = "Collect", Stage = "Done", Percent = 100 }, null);
    }

    /// <summary>Binds the statement to the target's tables and explains it with the existing indexes.</summary>
    private static void Explain(Set aSet, WorkloadSQL aSQL, Catalog aCatalog)
    {
      string lMissing;
      SqlShape lShape = SqlReader.Read(aSQL.SQLText);
      BoundSql lBound = lShape == null ? null : aCatalog.Bind(lShape, Schemas(aSet, aSQL, aCatalog.Session), out lMissing);
      if (lBound == null)
      {
        aSQL.OriginalSQLStatus = SQLState.Invalid;
        aSQL.SystemIgnore = SystemIgnore.Invalid;
        aSQL.Classification = "Not valid on the target: a table it reads was not found.";
        return;
      }
      if (aSQL.SystemIgnore == SystemIgnore.Invalid)
        aSQL.SystemIgnore = SystemIgnore.NotToBeIgnored;
      Plan lPlan = CostModel.Explain(lBound, t => t.Indexes, false);
      aSQL.ParsedExplainPlan = CostModel.PlanXml(lPlan);
      aSQL.ParsedDBMSXPlan = CostModel.PlanText(lPlan);
      aSQL.OriginalSQLStatus = SQLState.Completed;
      aSQL.Classification = string.Format("{0}; {1} table(s){2}{3}{4}", aSQL.SQLType.ToString().ToUpperInvariant(), lBound.Tables.Count,
        lBound.Tables.Any(t => t.Joins.Count > 0) ? "; join" : "", lBound.GroupBy.Count > 0 ? "; GROUP BY" : "", lBound.OrderBy.Count > 0 ? "; ORDER BY" : "");
    }

    /// <summary>The statement's text, plans and notes.</summary>
    public static void SQLDetails(Request r)
    {
      Set lSet = r.Stored;
      Set lReply = lSet.IDCopy();
      lReply.SQLs = new WorkloadSQLs();
      lock (lSet)
      {
        foreach (WorkloadSQL lAsked in r.Set.SQLs ?? new WorkloadSQLs())
        {
          WorkloadSQL s = lSet.SQLs == null ? null : lSet.SQLs[lAsked.ID];
          if (s != null)
            lReply.SQLs.Add(new WorkloadSQL(s.ID)
            {
              SQLText = s.SQLText, ParsedExplainPlan = s.ParsedExplainPlan, ParsedDBMSXPlan = s.ParsedDBMSXPlan, Classification = s.Classification,
              Conversions = s.Conversions, SQLTextBeforeConversion = s.SQLTextBeforeConversion, SQLType = s.SQLType, OriginalSQLStatus = s.OriginalSQLStatus
            });
        }
      }
      r.Send(lReply);
    }
    #endregion
  }
}
