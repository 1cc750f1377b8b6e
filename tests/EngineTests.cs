using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.SQLWorkload;
using Xunit;
using CollectCriteria = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria;
using Set = Quest.Tuning.Oracle.UIA.Set;

// The tests share process-wide settings (environment variables, the one controller and its engine hook).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The engine stand-in (stubs/UIALib) through UIAController, on the sample database stubs/OracleDb/sample/ORCL.xml;
  /// workloads and settings go to temporary folders.
  /// </summary>
  [Collection("Controller")]
  public class EngineTests : IDisposable
  {
    private const string cProfile = "SYSTEM@ORCL";
    // The controller is one per process and its engine is the test hook (ControllerTests): it hands every
    // command to the world's engine stand-in.
    private readonly TestWorld FWorld = new TestWorld("engine-tests", true);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    private object Run(UIACommand aCommand, object aMessage)
    {
      return FWorld.Controller.ExecuteInController(new TCommandWithCallerID(aCommand, UIAControl.Desc), aMessage);
    }

    private List<Set> RunSet(UIACommand aCommand, Set aSet)
    {
      List<Set> lResult = Run(aCommand, aSet) as List<Set>;
      Assert.NotNull(lResult);
      return lResult;
    }

    private Set Load(string aID, params Datatype[] aTypes)
    {
      Set lAsk = new Set { ID = aID, Datatypes = aTypes.ToList() };
      Set lSet = new Set { ID = aID, SQLs = new WorkloadSQLs(), Gens = new Gens() };
      foreach (Set lPart in RunSet(UIACommand.LoadSet, lAsk))
      {
        lSet.State = lPart.State != SetState.None ? lPart.State : lSet.State;
        lSet.Best = lPart.Best ?? lSet.Best;
        if (lPart.SQLs != null) lSet.SQLs.StoreByUIAction(lPart.SQLs);
        if (lPart.Gens != null) lSet.Gens.Update(lPart.Gens);
      }
      return lSet;
    }

    /// <summary>A new workload collected from the SQL area: statements SALES parsed for the OrderEntry module.</summary>
    private string Collect()
    {
      string lID = RunSet(UIACommand.NewSet, new Set { Name = "Order entry" })[0].ID;
      Set lCriteria = new Set
      {
        ID = lID, State = SetState.SetupCriteria, ConnectionProfile = cProfile, ParsingSchema = "SALES", SourceConnectionProfile = cProfile, SourceParsingSchema = "SALES",
        CollectCriteria = new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "SALES", Module = "OrderEntry" }
      };
      Run(UIACommand.ModifyCollectCriteria, lCriteria);
      List<Set> lProgress = RunSet(UIACommand.StartCollect, lCriteria);
      Assert.Equal(new[] { SetState.SCFillingSQL, SetState.SCFillingPlan, SetState.SCAllFilled },
        lProgress.Select(s => s.State).Where(s => s != SetState.None).Distinct().ToArray());
      return lID;
    }

    [Fact]
    public void AScheduledRunIsNotCutShortByTheSearchTimeTheScheduleHides()
    {
      string lID = Collect();
      // "After searching for" is ticked with a time that is over before the search proper begins, then a run is
      // scheduled once, a moment ahead; the Process page hides that condition once a schedule is set.
      DateTime lAt = DateTime.Now.AddSeconds(2);
      Set lAdvise = new Set { ID = lID, Goal = Goal.Cost, Datatypes = new List<Datatype> { Datatype.Goal, Datatype.StopCondition, Datatype.Schedule } };
      lAdvise.StopCondition = new StopCondition { Enable = true, EnableProcessDuration = true, ProcessDuration = TimeSpan.FromTicks(1) };
      lAdvise.Schedule = new WindowsSchedule { Enable = true, Mode = WindowsScheduleMode.Once, StartDate = lAt.Date, StartTime = lAt, Duration = TimeSpan.FromMinutes(2) };
      RunSet(UIACommand.ModifyAdviseCriteria, lAdvise);
      Set lTarget = new Set { ID = lID, ConnectionProfile = cProfile, ParsingSchema = "SALES" };
      Assert.False(RunSet(UIACommand.SetSchedule, lTarget)[0].Schedule.NoNext);
      Assert.Equal(SetState.SCScheduled, RunSet(UIACommand.StartSchedule, lTarget).Last(s => s.State != SetState.None).State);

      // The engine's timer starts the run when it is due; the program links up and sees it to its end.
      Assert.Equal(0, Run(UIACommand.UIReady, null));
      TestWorld.Pump(() => DateTime.Now > lAt);
      int lSeen = EngineScanTests.ToUI().Count;
      object lScheduler = typeof(UIALib.Engine).GetField("Scheduler", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(FWorld.Engine);
      lScheduler.GetType().GetMethod("Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lScheduler, new object[] { null });
      TestWorld.Pump(() => EngineScanTests.ToUI().Skip(lSeen).Any(t => ControllerAction.PrepareUIAndLinkUpEngine.Equals(t.Item1.ActionCommand)));
      object lRunning = EngineScanTests.ToUI().Skip(lSeen).Last(t => ControllerAction.PrepareUIAndLinkUpEngine.Equals(t.Item1.ActionCommand)).Item2;
      TestWorld.InUI(() =>
      {
        ucUIABaseUI lBaseUI = new ucUIABaseUI();
        lBaseUI.Controller = FWorld.Controller;
        lBaseUI.CallExecuteInUI(new TCommandWithCallerID(ControllerAction.PrepareUIAndLinkUpEngine, UIAControl.Desc), lRunning);
      });
      Func<List<Set>> lToProcess = () => EngineScanTests.ToUI().Skip(lSeen).Where(t => UIAControl.Process.Equals(t.Item1.UserControlID) && t.Item1.ActionCommand is CommandReturn r
        && r.Command == UIACommand.SchedulerStartIndex && t.Item2 is Set s && s.ID == lID).Select(t => (Set)t.Item2).ToList();
      TestWorld.Pump(() => lToProcess().Any(s => s.State == SetState.GAPausedIndexes && s.RunMode == RunMode.Stopped));

      // The search went on past that time and found its indexes.
      Assert.Contains(lToProcess(), s => s.Gens != null && s.Gens.HasElement());
    }

    [Fact]
    public void NewSetIsListedAfterARestartOfTheEngine()
    {
      string lID = RunSet(UIACommand.NewSet, new Set { Name = "Monday" })[0].ID;
      FWorld.Engine = new UIALib.Engine();

      List<Set> lSets = Run(UIACommand.LoadSetList, true) as List<Set>;

      Set lSet = Assert.Single(lSets, s => s.ID == lID);
      Assert.Equal("Monday", lSet.Name);
      Assert.Equal(SetState.SetupSource, lSet.State);
    }

    [Fact]
    public void CollectingFromTheSQLAreaTakesTheStatementsThatMatchTheCriteria()
    {
      string lID = Collect();

      Set lSet = Load(lID, Datatype.SQLs);
      XElement lArea = XDocument.Load(Path.Combine(FWorld.Database, "ORCL.xml")).Root.Element("SqlArea");
      List<XElement> lExpected = lArea.Elements("Sql").Where(s => (string)s.Attribute("ParsingSchema") == "SALES" && (string)s.Attribute("Module") == "OrderEntry"
        && s.Attribute("Executions") != null).ToList();
      Assert.Equal(lExpected.Select(s => (string)s.Attribute("Id")).OrderBy(x => x), lSet.SQLs.Select(s => s.CollectedSQLName).OrderBy(x => x));
      foreach (WorkloadSQL lSQL in lSet.SQLs)
      {
        Assert.Equal((double)lExpected.Single(s => (string)s.Attribute("Id") == lSQL.CollectedSQLName).Attribute("Executions"), lSQL.NumOfExecutionTotal);
        Assert.Equal(SQLState.Completed, lSQL.OriginalSQLStatus);
      }
      Assert.Equal(SetState.SCAllFilled, lSet.State);
    }

    [Fact]
    public void IndexSearchFindsIndexesOnTheFilteredColumnsWithTheGainOfTheirFigures()
    {
      string lID = Collect();
      Set lAdvise = new Set { ID = lID, Goal = Goal.Cost, Datatypes = new List<Datatype> { Datatype.Goal, Datatype.StopCondition } };
      lAdvise.StopCondition = new StopCondition { Enable = true };
      RunSet(UIACommand.ModifyAdviseCriteria, lAdvise);

      List<Set> lProgress = RunSet(UIACommand.StartIndex, new Set { ID = lID, ConnectionProfile = cProfile, ParsingSchema = "SALES" });

      Assert.Equal(SetState.GAPausedIndexes, lProgress.Last(s => s.State != SetState.None).State);
      Set lSet = Load(lID, Datatype.SQLs, Datatype.Gens, Datatype.BestGen);
      Dictionary<string, string> lTexts = XDocument.Load(Path.Combine(FWorld.Database, "ORCL.xml")).Root.Element("SqlArea").Elements("Sql")
        .ToDictionary(x => (string)x.Attribute("Id"), x => x.Value.ToUpperInvariant());
      Gen lBest = lSet.Gens.GetLatest();
      Assert.NotNull(lBest);
      Set lAsk = new Set { ID = lID, Gens = new Gens() };
      lAsk.Gens.Add(new Gen { ID = lBest.ID });
      List<Gen> lParts = RunSet(UIACommand.LoadGenSummary, lAsk).Select(s => s.Gens[0]).ToList();
      List<RecommendedIndex> lIndexes = lParts.Where(g => g.Indexes != null).SelectMany(g => g.Indexes).ToList();
      List<WorkloadSQL> lImproved = lParts.Where(g => g.SQLs != null).SelectMany(g => g.SQLs).ToList();
      Assert.NotEmpty(lIndexes);

      // An index leads with a column each statement it serves filters or joins on, and every one of its columns is
      // filtered, joined, sorted or grouped on by one of them.
      foreach (RecommendedIndex lIndex in lIndexes)
      {
        Assert.NotEmpty(lIndex.SQLIDs);
        List<string> lClauses = lIndex.SQLIDs.Select(i => lTexts[lSet.SQLs[i].CollectedSQLName]).Select(t => t.Substring(t.IndexOf(" FROM "))).ToList();
        Func<string, string> lWord = c => @"\b" + Regex.Escape(c.Replace(" DESC", "")) + @"\b";
        Assert.All(lClauses, c => Assert.Matches(lWord(lIndex.Columns[0]), c));
        Assert.All(lIndex.Columns, c => Assert.Contains(lClauses, x => Regex.IsMatch(x, lWord(c))));
      }
      // The costliest lookup (orders of a customer) gets an index that leads with its filter column.
      WorkloadSQL lLookup = lSet.SQLs.Single(s => lTexts[s.CollectedSQLName].Contains("FROM ORDERS WHERE CUSTOMER_ID = :1"));
      Assert.Contains(lIndexes, i => i.TableName == "ORDERS" && i.Columns[0] == "CUSTOMER_ID" && i.SQLIDs.Contains(lLookup.ID));

      // The generation's gain is the sum of its statements' before/after figures times their executions.
      GoalStat lTotal = lBest.Stat.Total;
      double lSaved = lImproved.Sum(s => Math.Max(1, s.NumOfExecutionTotal) * (s.ImprovedPlanStat.Original[Goal.Cost] - s.ImprovedPlanStat.Improved[Goal.Cost]));
      Assert.True(lSaved > 0);
      Assert.Equal(lTotal.Original[Goal.Cost] - lTotal.Improved[Goal.Cost], lSaved, lSaved * 1e-9);
      Assert.Equal(lSaved / lTotal.Original[Goal.Cost], lBest.GetReduceValue(Goal.Cost), 1e-9);
      Assert.Equal(lImproved.Count(s => s.ImprovedPlanStat.IsBetter(Goal.Cost)), lBest.Counters.ImprovedSQL);
    }
  }
}
