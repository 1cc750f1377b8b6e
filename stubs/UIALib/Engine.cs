// Stands in for the analysis engine (UIALib.dll): takes each command the controller sends, runs it in process and
// answers with the program's own XML. This file: the entry point, running commands (stop, link-up) and bookkeeping.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using OracleDb;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.QSOI;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.SQLWorkload;
using C = Quest.Tuning.Oracle.UIA.UIAXMLConsts;
using X = Quest.Tuning.SQLWorkload.SQLWorkloadXML;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace UIALib
{
  /// <summary>One command being answered: its name, document, first set and where its messages go.</summary>
  internal class Request
  {
    public Engine Engine;
    public UIACommand Command;
    public string Xml;
    public Set Set;
    public Action<string> Reply;
    public Job Job;

    public void Send(string aXML)
    {
      if (Job != null)
        Job.Send(aXML);
      else if (Reply != null)
        Reply(aXML);
    }

    public void Send(Set aSet)
    {
      Send(Engine.Doc(aSet));
    }

    /// <summary>The stored set the request names.</summary>
    public Set Stored
    {
      get { return Engine.Store.Get(Set == null ? null : Set.ID); }
    }
  }

  /// <summary>A long command (collect, search, scan): others can stop it or link up to its messages.</summary>
  internal class Job
  {
    private readonly List<Action<string>> FListeners = new List<Action<string>>();
    private string FLast;
    public string SetID;
    public UIACommand Command;
    public string Xml;
    /// <summary>Null while it runs; "Abort" or "Pause" once asked to stop.</summary>
    public volatile string StopKind;
    public readonly ManualResetEvent Done = new ManualResetEvent(false);
    /// <summary>Set once someone listens to its messages.</summary>
    public readonly ManualResetEvent Linked = new ManualResetEvent(false);

    public bool Stopping
    {
      get { return StopKind != null; }
    }

    public void Listen(Action<string> aListener, bool aAdd)
    {
      string lLast;
      lock (FListeners)
      {
        if (!aAdd)
        {
          FListeners.Remove(aListener);
          return;
        }
        FListeners.Add(aListener);
        lLast = FLast;
        Linked.Set();
      }
      if (lLast != null)
        aListener(lLast);
    }

    public void Send(string aXML)
    {
      Action<string>[] lListeners;
      lock (FListeners)
      {
        FLast = aXML;
        lListeners = FListeners.ToArray();
      }
      foreach (Action<string> lListener in lListeners)
        lListener(aXML);
    }
  }

  /// <summary>
  /// The engine. Every command comes as &lt;Command Name Type="Oracle"&gt;body&lt;/Command&gt;; &lt;Abort&gt; or &lt;Pause&gt;
  /// around a running command's document stops it, &lt;Linkup&gt; around it receives its further messages.
  /// </summary>
  public class Engine : ISQLTuningEngine
  {
    private const int cSuccess = (int)UIA_RESULT.UIA_RESULT_SUCCESS;
    /// <summary>How long (ms) a job nobody asked for waits for the program to link up before it runs.</summary>
    private const int cLinkupWait = 10000;
    private readonly List<Job> FJobs = new List<Job>();
    private Action<string> FUnsolicited;
    internal readonly WorkloadStore Store;
    internal readonly Scheduler Scheduler;

    public Engine()
    {
      Store = new WorkloadStore();
      Scheduler = new Scheduler(this);
    }

    public int Execute(string aCommand, Action<string> aReply)
    {
      XElement lRoot = X.Parse(aCommand);
      if (lRoot == null)
        return (int)UIA_RESULT.UIA_RESULT_UNHANDLED;
      try
      {
        switch (lRoot.Name.LocalName)
        {
          case TXMLOperator.Z_Abort:
          case TXMLOperator.Z_Pause:
            foreach (Job lJob in JobsOf(lRoot.Element(C.Command)))
              lJob.StopKind = lRoot.Name.LocalName;
            return cSuccess;
          case TXMLOperator.Z_Linkup:
            Linkup(lRoot.Element(C.Command), aReply);
            return cSuccess;
        }
        Request r = new Request { Engine = this, Command = UIAString.ToUIACommand(X.GetStr(lRoot, C.Name)), Xml = aCommand, Reply = aReply };
        UIAXML.Read(aCommand, out r.Set);
        return Run(r) ? cSuccess : (int)UIA_RESULT.UIA_RESULT_UNHANDLED;
      }
      catch (Exception ex)
      {
        if (!(ex is EngineError || ex is OracleDbException))
          TLogMessage.SendException(LogCategory.error, ex);
        aReply(TNonDispatchCOMError.ToXML(ex.Message));
        return cSuccess;
      }
    }

    private bool Run(Request r)
    {
      switch (r.Command)
      {
        case UIACommand.UIReady: UIReady(r); break;
        case UIACommand.LoadSetList: LoadSetList(r); break;
        case UIACommand.NewSet: NewSet(r); break;
        case UIACommand.LoadSet: LoadSet(r); break;
        case UIACommand.ModifySetName: ModifySetName(r); break;
        case UIACommand.ModifyCollectCriteria: ModifyCollectCriteria(r); break;
        case UIACommand.ModifyAdviseCriteria: ModifyAdviseCriteria(r); break;
        case UIACommand.SaveUserData: SaveUserData(r); break;
        case UIACommand.DeleteSet: DeleteSet(r); break;
        case UIACommand.IgnoreSQLs: IgnoreSQLs(r); break;
        case UIACommand.ResetCollect:
        case UIACommand.ResetResult: Reset(r); break;
        case UIACommand.GetSQLDetails: Collector.SQLDetails(r); break;
        case UIACommand.GetCriteriaValueList:
        case UIACommand.GetCriteriaKeyValueList: Collector.CriteriaValues(r); break;
        case UIACommand.GetDayWorkload: Collector.DayWorkload(r); break;
        case UIACommand.GetAWRSummary: Collector.AWRSummary(r); break;
        case UIACommand.GetSGAGraph: Collector.SGAGraph(r); break;
        case UIACommand.GetDDL: Collector.DDL(r); break;
        case UIACommand.Scan: RunJob(r, Collector.Scan); break;
        case UIACommand.StartCollect:
        case UIACommand.Resume: RunJob(r, Collector.Collect); break;
        case UIACommand.ClearVirtualIndex: r.Send(WorkloadStore.Base(r.Stored)); break;
        case UIACommand.StartIndex: RunJob(r, x => IndexAdvisor.Search(x, DateTime.MinValue)); break;
        case UIACommand.LoadGenSummary: IndexAdvisor.GenSummary(r); break;
        case UIACommand.LoadGenSQLDetail: IndexAdvisor.GenSQLDetail(r); break;
        case UIACommand.GetTablespaceList: IndexAdvisor.Tablespaces(r); break;
        case UIACommand.SaveGenUserData:
        case UIACommand.LoadGenUserData: IndexAdvisor.GenUserData(r); break;
        case UIACommand.SetSchedule: Scheduler.SetSchedule(r); break;
        case UIACommand.StopSchedule: Scheduler.StopSchedule(r); break;
        case UIACommand.StartSchedule:
        case UIACommand.SchedulerStartIndex: RunJob(r, Scheduler.StartSchedule); break;
        default: return false;
      }
      return true;
    }

    #region running commands
    internal static string Doc(Set aSet)
    {
      return "<" + C.Sets + ">" + UIAXML.Write(aSet) + "</" + C.Sets + ">";
    }

    internal static OracleSession Session(string aProfile)
    {
      OracleSession lSession = TConnectionManager.GetSession(aProfile);
      if (lSession == null)
        throw new EngineError(string.Format("There is no connection for the connection profile '{0}'. Connect to it and try again.", aProfile));
      return lSession;
    }

    private IEnumerable<Job> JobsOf(XElement aCommand)
    {
      Set lSet;
      UIAXML.Read(aCommand == null ? null : aCommand.ToString(), out lSet);
      UIACommand lCommand = UIAString.ToUIACommand(aCommand == null ? null : X.GetStr(aCommand, C.Name));
      lock (FJobs)
        return FJobs.Where(j => lSet != null && j.SetID == lSet.ID && j.Command == lCommand).ToList();
    }

    internal Job RunningJob(string aSetID)
    {
      lock (FJobs)
        return FJobs.FirstOrDefault(j => j.SetID == aSetID && j.Command != UIACommand.Scan);
    }

    /// <summary>
    /// Runs a long command as a job of its set (one at a time per set, a scan aside); a stopped job ends with
    /// &lt;Abort/&gt; or &lt;Pause/&gt;.
    /// </summary>
    internal void RunJob(Request r, Action<Request> aWork)
    {
      RunJob(Begin(r), r, aWork);
    }

    private Job Begin(Request r)
    {
      Job lJob = new Job { SetID = r.Set == null ? null : r.Set.ID, Command = r.Command, Xml = r.Xml };
      // The page lets a search start while the statements are still collected: it begins once they are (not if stopped).
      Job lCollect = RunningJob(lJob.SetID);
      if ((r.Command == UIACommand.StartIndex || r.Command == UIACommand.StartSchedule) && lCollect != null
        && (lCollect.Command == UIACommand.StartCollect || lCollect.Command == UIACommand.Resume))
      {
        lCollect.Done.WaitOne();
        lJob.StopKind = lCollect.StopKind;
      }
      lock (FJobs)
      {
        if (r.Command != UIACommand.Scan && RunningJob(lJob.SetID) != null)
          throw new EngineError(string.Format("The SQL workload {0} is busy; wait until its current task ends.", lJob.SetID));
        if (r.Reply != null)
          lJob.Listen(r.Reply, true);
        r.Job = lJob;
        FJobs.Add(lJob);
      }
      return lJob;
    }

    private void RunJob(Job aJob, Request r, Action<Request> aWork)
    {
      try
      {
        if (!aJob.Stopping)
          aWork(r);
        if (aJob.Stopping)
          aJob.Send("<" + aJob.StopKind + "/>");
      }
      catch (Exception ex)
      {
        if (!(ex is EngineError || ex is OracleDbException))
          TLogMessage.SendException(LogCategory.error, ex);
        aJob.Send(TNonDispatchCOMError.ToXML(ex.Message));
      }
      finally
      {
        lock (FJobs)
          FJobs.Remove(aJob);
        aJob.Done.Set();
      }
    }

    /// <summary>
    /// Starts a job nobody asked for (a schedule came due): tells the program so it can link up, and once it has (or
    /// has not within a while) runs it, so that the program sees every message to the last.
    /// </summary>
    internal void StartUnsolicited(Request r, Action<Request> aWork)
    {
      Job lJob = Begin(r);
      bool lTold = NotifyRunning(new List<Job> { lJob });
      new Thread(() =>
      {
        if (lTold)
          lJob.Linked.WaitOne(cLinkupWait);
        RunJob(lJob, r, aWork);
      }) { IsBackground = true, Name = "UIALib " + r.Command }.Start();
    }

    /// <summary>The PreSQLSelection status listing the running commands aJobs, on the channel UIReady left open.</summary>
    private bool NotifyRunning(List<Job> aJobs)
    {
      Action<string> lTo = FUnsolicited;
      if (lTo == null || aJobs.Count == 0)
        return false;
      lTo(UIAXML.WriteRunningCommands(aJobs.Select(j => j.SetID).ToList(), aJobs.Select(j => j.Command).ToList(), aJobs.Select(j => j.Xml).ToList()));
      return true;
    }

    private void Linkup(XElement aCommand, Action<string> aReply)
    {
      Job lJob = JobsOf(aCommand).FirstOrDefault();
      if (lJob == null)
      {
        Set lSet;
        UIAXML.Read(aCommand.ToString(), out lSet);
        Set lStored = lSet == null ? null : Store.Find(lSet.ID);
        if (lStored != null)
        {
          string lDoc;
          lock (lStored)
            lDoc = Doc(WorkloadStore.Base(lStored));
          aReply(lDoc);
        }
        return;
      }
      lJob.Listen(aReply, true);
      lJob.Done.WaitOne();
      lJob.Listen(aReply, false);
    }
    #endregion

    #region bookkeeping
    private void UIReady(Request r)
    {
      FUnsolicited = r.Reply;
      int lRunning;
      lock (FJobs)
        lRunning = FJobs.Count;
      r.Send(UIAXML.WriteUIReady(lRunning == 0 ? 0 : 1));
      // The list goes out once this call has returned, so the program takes it as unsolicited.
      if (lRunning > 0)
        ThreadPool.QueueUserWorkItem(o =>
        {
          Thread.Sleep(500);
          List<Job> lJobs;
          lock (FJobs)
            lJobs = FJobs.ToList();
          NotifyRunning(lJobs);
        });
    }

    private static readonly Dictionary<SetState, SetState> FRepair = new Dictionary<SetState, SetState>
    {
      { SetState.SCFillingSQL, SetState.SCAbortedSQL }, { SetState.SCAbortingSQL, SetState.SCAbortedSQL },
      { SetState.SCFillingPlan, SetState.SCPausedPlan }, { SetState.SCPausingPlan, SetState.SCPausedPlan },
      { SetState.TLFillingTable, SetState.TLPausedTable }, { SetState.TLPausingTable, SetState.TLPausedTable },
      { SetState.ICFillingIndexCandidates, SetState.ICPausedIndexCandidates }, { SetState.ICPausingIndexCandidates, SetState.ICPausedIndexCandidates },
      { SetState.GAFillingIndexes, SetState.GAPausedIndexes }, { SetState.GAPausingIndexes, SetState.GAPausedIndexes },
      { SetState.SCResettingCollect, SetState.SCErrorResetCollect }, { SetState.SCResettingResult, SetState.SCErrorResetResult }
    };

    private void LoadSetList(Request r)
    {
      bool lClean = X.Parse(r.Xml).Descendants(C.XML_Values).Any(v => v.Value == "Clean");
      List<Set> lList = new List<Set>();
      foreach (Set lSet in Store.All())
      {
        lock (lSet)
        {
          // Sets a crash left running go to the state they would have stopped in.
          if (lClean && RunningJob(lSet.ID) == null && (FRepair.ContainsKey(lSet.State) || lSet.RunMode == RunMode.Started))
          {
            SetState lState;
            if (FRepair.TryGetValue(lSet.State, out lState))
              lSet.State = lState;
            if (lSet.RunMode == RunMode.Scheduled)
              Scheduler.Sleep(lSet);
            else
              lSet.RunMode = RunMode.Stopped;
            Store.Save(lSet);
          }
          lList.Add(WorkloadStore.ListItem(lSet));
        }
      }
      for (int i = 0; i < lList.Count || i == 0; i += 50)
        r.Send(UIAXML.Write(lList.Skip(i).Take(50).ToList()));
    }

    private void NewSet(Request r)
    {
      Set lSet = Store.Create(r.Set != null && !string.IsNullOrEmpty(r.Set.Name) ? r.Set.Name : "SQL workload");
      string lDoc;
      lock (lSet)
        lDoc = Doc(WorkloadStore.Base(lSet, true));
      r.Send(lDoc);
    }

    private void LoadSet(Request r)
    {
      Set lSet = r.Stored;
      List<Datatype> lTypes = r.Set.Datatypes ?? new List<Datatype>();
      List<string> lMessages = new List<string>();
      lock (lSet)
      {
        if (lTypes.Contains(Datatype.UpdateRecentSortingDate))
        {
          lSet.Info = lSet.Info ?? new SetInfo();
          lSet.Info.RecentSorting = DateTime.Now;
          Store.Save(lSet);
        }
        Set lReply = WorkloadStore.Base(lSet, true);
        if (lTypes.Contains(Datatype.CollectCriteria)) lReply.CollectCriteria = lSet.CollectCriteria;
        if (lTypes.Contains(Datatype.Goal)) lReply.Goal = lSet.Goal;
        if (lTypes.Contains(Datatype.AdvancedOption)) lReply.AdvancedOption = lSet.AdvancedOption;
        if (lTypes.Contains(Datatype.StopCondition)) lReply.StopCondition = lSet.StopCondition;
        if (lTypes.Contains(Datatype.Schedule)) lReply.Schedule = lSet.Schedule;
        if (lTypes.Contains(Datatype.UserData)) lReply.UIPersist = lSet.UIPersist;
        if (lTypes.Contains(Datatype.TimeslotRefSQL)) lReply.TimeslotedSQLIDs = lSet.TimeslotedSQLIDs;
        if (lTypes.Contains(Datatype.BestGen) && lSet.Best != null) lReply.Best = WorkloadStore.GenSummary(lSet.Best, false);
        lMessages.Add(Doc(lReply));
        // The statements and the generations follow in batches.
        if (lTypes.Contains(Datatype.SQLs) && lSet.SQLs != null)
        {
          for (int i = 0; i < lSet.SQLs.Count || i == 0; i += 20)
          {
            Set lBatch = lSet.IDCopy();
            lBatch.SQLs = new WorkloadSQLs();
            for (int j = i; j < Math.Min(i + 20, lSet.SQLs.Count); j++)
              lBatch.SQLs.Add(WorkloadStore.ListSQL(lSet.SQLs[j]));
            lMessages.Add(Doc(lBatch));
          }
        }
        if (lTypes.Contains(Datatype.Gens) && lSet.Gens != null && lSet.Gens.HasElement())
        {
          List<Gen> lGens = lSet.Gens.ToList();
          for (int i = 0; i < lGens.Count; i += 50)
          {
            Set lBatch = lSet.IDCopy();
            lBatch.Gens = new Gens();
            lBatch.Gens.AddRange(lGens.Skip(i).Take(50).Select(g => WorkloadStore.GenSummary(g, false)));
            lMessages.Add(Doc(lBatch));
          }
        }
      }
      lMessages.ForEach(r.Send);
    }

    private void ModifySetName(Request r)
    {
      Set lSet = r.Stored;
      lock (lSet)
      {
        lSet.Name = r.Set.Name;
        lSet.IsUserDefinedName = r.Set.IsUserDefinedName;
        Touch(lSet);
      }
      Set lReply = lSet.IDCopy();
      lReply.Name = r.Set.Name;
      r.Send(lReply);
    }

    private void ModifyCollectCriteria(Request r)
    {
      Set lSet = r.Stored;
      string lDoc;
      lock (lSet)
      {
        if (r.Set.State != SetState.None)
          lSet.State = r.Set.State;
        DateTime lRead = lSet.CollectCriteria == null ? default(DateTime) : lSet.CollectCriteria.Date;
        lSet.CollectCriteria = r.Set.CollectCriteria ?? lSet.CollectCriteria;
        // An SQL-area set is dated only by its collection (the day the SQL area is read), not by the page's copy.
        if (r.Set.CollectCriteria != null && r.Set.CollectCriteria.Source == CollectSource.SGA)
          lSet.CollectCriteria.Date = lRead;
        lSet.ConnectionProfile = r.Set.ConnectionProfile ?? lSet.ConnectionProfile;
        lSet.ParsingSchema = r.Set.ParsingSchema ?? lSet.ParsingSchema;
        lSet.SourceConnectionProfile = r.Set.SourceConnectionProfile ?? lSet.SourceConnectionProfile;
        lSet.SourceParsingSchema = r.Set.SourceParsingSchema ?? lSet.SourceParsingSchema;
        Touch(lSet);
        lDoc = Doc(WorkloadStore.Base(lSet));
      }
      r.Send(lDoc);
    }

    private void ModifyAdviseCriteria(Request r)
    {
      Set lSet = r.Stored;
      Set lReply = r.Set.IDCopy();
      // The parts Datatypes names are stored as sent (an absent one is cleared); without Datatypes, the parts sent.
      Func<Datatype, bool, bool> lTake = (t, aSent) => r.Set.Datatypes == null ? aSent : r.Set.Datatypes.Contains(t);
      lock (lSet)
      {
        if (lTake(Datatype.Goal, r.Set.Goal != Goal.Unknown)) lSet.Goal = lReply.Goal = r.Set.Goal;
        if (lTake(Datatype.AdvancedOption, r.Set.AdvancedOption != null)) lSet.AdvancedOption = lReply.AdvancedOption = r.Set.AdvancedOption;
        if (lTake(Datatype.StopCondition, r.Set.StopCondition != null)) lSet.StopCondition = lReply.StopCondition = r.Set.StopCondition;
        if (lTake(Datatype.Schedule, r.Set.Schedule != null)) lSet.Schedule = lReply.Schedule = r.Set.Schedule;
        Touch(lSet);
      }
      r.Send(lReply);
    }

    private void SaveUserData(Request r)
    {
      Set lSet = r.Stored;
      lock (lSet)
      {
        UIPersist lPersist = lSet.UIPersist ?? new UIPersist();
        if (r.Set.UIPersist != null && r.Set.UIPersist.ProgressGraphSetting != null)
          lPersist.ProgressGraphSetting = r.Set.UIPersist.ProgressGraphSetting;
        if (r.Set.UIPersist != null && r.Set.UIPersist.OracleMajorVersion != Quest.Tuning.Oracle.Common.TOracleCommon.DEFAULT_NUMBER)
          lPersist.OracleMajorVersion = r.Set.UIPersist.OracleMajorVersion;
        lSet.UIPersist = lPersist;
        Store.Save(lSet);
      }
      r.Send(r.Set.IDCopy());
    }

    private void DeleteSet(Request r)
    {
      List<Set> lSets;
      UIAXML.Read(r.Xml, out lSets);
      foreach (Set lSet in lSets ?? new List<Set>())
      {
        Job lJob = RunningJob(lSet.ID);
        if (lJob != null)
          lJob.StopKind = TXMLOperator.Z_Abort;
        Store.Delete(lSet.ID);
      }
      r.Send(UIAXML.Write(new List<Set>()));
    }

    private void IgnoreSQLs(Request r)
    {
      IgnoreSQLs lIgnore;
      UIAXML.Read(r.Xml, out lIgnore);
      Set lSet = r.Stored;
      Set lReply = lSet.IDCopy();
      lReply.SQLs = new WorkloadSQLs();
      lock (lSet)
      {
        foreach (WorkloadSQL lSQL in lIgnore.Set.SQLs ?? new WorkloadSQLs())
        {
          WorkloadSQL lStored = lSet.SQLs == null ? null : lSet.SQLs[lSQL.ID];
          if (lStored == null)
            continue;
          lStored.UserIgnore = lIgnore.Ignore;
          lReply.SQLs.Add(WorkloadStore.ListSQL(lStored));
        }
        lSet.SQLCounters = lReply.SQLCounters = WorkloadStore.Count(lSet.SQLs);
        Touch(lSet);
      }
      r.Send(lReply);
    }

    /// <summary>ResetCollect drops the statements and results (back to the criteria); ResetResult only the results.</summary>
    private void Reset(Request r)
    {
      Set lSet = r.Stored;
      if (RunningJob(lSet.ID) != null)
        throw new EngineError(string.Format("The SQL workload {0} is busy; wait until its current task ends.", lSet.ID));
      string lDoc;
      lock (lSet)
      {
        bool lCollect = r.Command == UIACommand.ResetCollect;
        lSet.Gens = null;
        lSet.Best = null;
        lSet.Schedule = null;
        lSet.SearchTime = null;
        lSet.SearchDuration = null;
        lSet.ErrorMessage = null;
        lSet.NumberOfTableToRecommendIndexes = 0;
        lSet.TimeslotedSQLIDs = lCollect ? null : lSet.TimeslotedSQLIDs;
        lSet.RunMode = RunMode.Stopped;
        lSet.UpdatedPlanSQLID = Quest.Tuning.Oracle.Common.TOracleCommon.DEFAULT_NUMBER;
        if (lCollect)
          lSet.SQLs = null;
        lSet.SQLCounters = lCollect ? null : WorkloadStore.Count(lSet.SQLs);
        lSet.State = lCollect ? SetState.SetupCriteria : SetState.SCRestarted;
        Touch(lSet);
        lDoc = Doc(WorkloadStore.Base(lSet));
      }
      r.Send(lDoc);
    }

    internal void Touch(Set aSet)
    {
      aSet.Info = aSet.Info ?? new SetInfo { CreateTime = DateTime.Now };
      aSet.Info.ModifiedTime = DateTime.Now;
      Store.Save(aSet);
    }
    #endregion
  }
}
