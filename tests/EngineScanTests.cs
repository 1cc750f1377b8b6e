/*
 * These tests drive the engine through the controller's UIA commands on the sample database and
 * check what comes back. RunSet sends a command with a Set and requires a list of Sets in reply,
 * and every other helper builds on it. Scan flattens scanned statements out of the replies.
 * Collect and SalesArea create a workload and store its criteria. SQLs reloads a workload's
 * statements. Several tests replace ControllerTestEngine.Handler so they can inspect each engine
 * answer as it arrives, then send an abort or start a second command mid-run; this is how a user
 * acting during a collection or search is simulated. Each test gets its own TestWorld, and the
 * Controller collection keeps these tests from running in parallel with other tests in that
 * collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.SQLWorkload;
using Xunit;
using CollectCriteria = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The engine stand-in through the controller, on the sample database: scanning program sources and database
  /// objects, scheduled runs the engine starts itself, stopping a collection or a search, and what the result and
  /// plan pages read.
  /// </summary>
  [Collection("Controller")]
  public class EngineScanTests : IDisposable
  {
    /// <summary>
    /// The one connection profile every Set here names, both as the target and as the source of
    /// statements.
    /// </summary>
    private const string cProfile = "SYSTEM@ORCL";
    /// <summary>
    /// Covers every member kind so that reflection can reach non-public statics and instance
    /// members, such as ControllerTests.FToUI and the engine's Scheduler.
    /// </summary>
    private const BindingFlags cAny = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    private const string cJava =
      "public class OrderDao {\n"
      + "  // private static final String OLD = \"SELECT * FROM sales.orders WHERE status = ?\";\n"
      + "  private static final String BY_CUSTOMER =\n"
      + "      \"SELECT order_id, order_total FROM sales.orders \" +\n"
      + "      \"WHERE customer_id = ? \" +\n"
      + "      \"ORDER BY order_date DESC\";\n"
      + "\n"
      + "  void ship(Connection c) throws SQLException {\n"
      + "    c.prepareStatement(\"UPDATE sales.orders SET status = 'SHIPPED' WHERE order_id = ?\").executeUpdate();\n"
      + "    log(\"Updated \\\"orders\\\"\");\n"
      + "  }\n"
      + "\n"
      + "  String region() { return \"SELECT cust_name FROM sales.customers\\n WHERE region = ?\"; }\n"
      + "}\n";
    /// <summary>
    /// xUnit makes a new instance per test, so each test starts with its own world and folder.
    /// </summary>
    private readonly TestWorld FWorld = new TestWorld("engine-scan-tests", true);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    #region helpers
    private List<Set> RunSet(UIACommand aCommand, Set aSet)
    {
      // Fails the test at once if Run answers with anything but a list of Sets, so callers can
      // index and query the result directly.
      return Assert.IsType<List<Set>>(FWorld.Run(aCommand, aSet));
    }

    private List<ScannedSQL> Scan(string aID, ScanCriteria aCriteria)
    {
      // A scan answers with several Sets, and only those carrying CollectCriteria hold statements.
      // Their ScannedSQLs are concatenated in answer order, so no such Set gives an empty list.
      return RunSet(UIACommand.Scan, new Set { ID = aID, ConnectionProfile = cProfile, ScanCriteria = aCriteria })
        .Where(s => s.CollectCriteria != null).SelectMany(s => s.CollectCriteria.ScannedSQLs).ToList();
    }

    private ScanCriteria JavaFile(ScanOptions aOptions)
    {
      // The file is rewritten on every call, so each scan reads exactly cJava whatever an earlier
      // test left behind.
      string lFile = Path.Combine(FWorld.Folder, "OrderDao.java");
      File.WriteAllText(lFile, cJava);
      ScanCriteria lCriteria = ScanCriteria.NewFile(lFile, 2);
      // The options are replaced after NewFile so that the caller alone decides how comments and
      // keywords are treated.
      lCriteria.Options = aOptions;
      return lCriteria;
    }

    private static ScanOptions Options(bool aSkipComment, bool aWholeWord)
    {
      // SkipDual is always on. aSkipComment leaves SQL inside comments unscanned. aWholeWord makes
      // a keyword count only as a whole word, so "v_countSELECT" does not start a statement.
      return new ScanOptions { SkipComment = aSkipComment, SkipDual = true, MatchKeyWord = aWholeWord };
    }

    /// <summary>A new workload of aSource's statements, collected for aSchema.</summary>
    private string Collect(CollectCriteria aSource, string aSchema)
    {
      // NewSet answers with the new workload first, and only its ID is kept.
      string lID = RunSet(UIACommand.NewSet, new Set { Name = "Scanned" })[0].ID;
      // The workload and its source share the profile and aSchema, so statements are collected and
      // parsed under the same schema.
      Set lCriteria = new Set
      {
        ID = lID, State = SetState.SetupCriteria, ConnectionProfile = cProfile, ParsingSchema = aSchema, SourceConnectionProfile = cProfile,
        SourceParsingSchema = aSchema, CollectCriteria = aSource
      };
      // The criteria must be stored before StartCollect, which is then sent with the same Set.
      FWorld.Run(UIACommand.ModifyCollectCriteria, lCriteria);
      // Answers with state None carry no state and are skipped; the last real state must be
      // SCAllFilled, or the collection did not finish.
      Assert.Equal(SetState.SCAllFilled, RunSet(UIACommand.StartCollect, lCriteria).Last(s => s.State != SetState.None).State);
      return lID;
    }

    private WorkloadSQLs SQLs(string aID)
    {
      // LoadSet can answer in several parts. Each part that carries statements is merged through
      // StoreByUIAction, and parts without statements are ignored.
      WorkloadSQLs lSQLs = new WorkloadSQLs();
      foreach (Set lPart in RunSet(UIACommand.LoadSet, new Set { ID = aID, Datatypes = new List<Datatype> { Datatype.SQLs } }).Where(s => s.SQLs != null))
        lSQLs.StoreByUIAction(lPart.SQLs);
      return lSQLs;
    }

    /// <summary>A new workload aName whose criteria (SALES's statements in the SQL area) the engine has.</summary>
    private Set SalesArea(string aName)
    {
      // The criteria are only stored, not started, so a test can install its engine handler before
      // it sends StartCollect itself.
      Set lCriteria = new Set
      {
        ID = RunSet(UIACommand.NewSet, new Set { Name = aName })[0].ID, State = SetState.SetupCriteria, ConnectionProfile = cProfile, ParsingSchema = "SALES",
        SourceConnectionProfile = cProfile, SourceParsingSchema = "SALES", CollectCriteria = new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "SALES" }
      };
      FWorld.Run(UIACommand.ModifyCollectCriteria, lCriteria);
      return lCriteria;
    }

    private static Set Target(string aID, string aSchema)
    {
      // Just the workload, profile and schema, which is all SetSchedule, StartSchedule and
      // StartIndex are given here.
      return new Set { ID = aID, ConnectionProfile = cProfile, ParsingSchema = aSchema };
    }

    /// <summary>What the controller has handed to the UI so far (the recorder ControllerTests gave it).</summary>
    internal static List<Tuple<TCommandWithCallerID, object>> ToUI()
    {
      // FToUI is static, hence GetValue(null). The copy is taken under a lock on the list itself,
      // so callers can enumerate it while the controller keeps appending.
      var lList = (List<Tuple<TCommandWithCallerID, object>>)typeof(ControllerTests).GetField("FToUI", cAny).GetValue(null);
      lock (lList)
        return lList.ToList();
    }
    #endregion

    [Fact]
    public void ScannedJavaAndDatabaseObjectsMakeAWorkloadThatAScheduledRunSearches()
    {
      // One workload receives every scan below and then the collection.
      string lID = RunSet(UIACommand.NewSet, new Set { Name = "Scanned" })[0].ID;

      // A Java source: the SQL of its string literals, joined literals as one statement, none from the comment.
      List<ScannedSQL> lJava = Scan(lID, JavaFile(Options(true, true)));
      // Joined literals lose their quotes and plus signs and are separated by single spaces.
      // Java's escaped newline in the last literal becomes a real newline. Nothing comes from the
      // commented line or the log call.
      Assert.Equal(new[]
      {
        "SELECT order_id, order_total FROM sales.orders WHERE customer_id = ? ORDER BY order_date DESC",
        "UPDATE sales.orders SET status = 'SHIPPED' WHERE order_id = ?", "SELECT cust_name FROM sales.customers\n WHERE region = ?"
      }, lJava.Select(s => s.SQLText).ToArray());
      Assert.Equal(new[] { 4, 9, 13 }, lJava.Select(s => s.Line).ToArray());

      // A procedure of HR and a package body of SALES, kept as the scan page keeps them.
      List<ScannedSQL> lManual = lJava.ToList();
      // Each row is owner, object type and name. Each object must yield exactly two statements.
      foreach (string[] lObject in new[] { new[] { "HR", "PROCEDURE", "ADD_JOB_HISTORY" }, new[] { "SALES", "PACKAGE BODY", "ORDER_MGMT" } })
      {
        List<ScannedSQL> lFound = Scan(lID, new ScanCriteria { Type = ScanType.DBObject, DBObjSchema = lObject[0], DBObjType = lObject[1], DBObjName = lObject[2] });
        Assert.Equal(2, lFound.Count);
        // The Select mutates the scanned objects themselves, tagging them with type, owner and
        // name before they join the manual list.
        lManual.AddRange(lFound.Select(s => { s.SourceType = lObject[1]; s.PathOrOwner = lObject[0]; s.FileOrObject = lObject[2]; return s; }));
      }

      // Collected for SYSTEM: each statement of an object reads its owner's tables; all are named as the SQL tab names them.
      Set lCriteria = new Set
      {
        ID = lID, State = SetState.SetupCriteria, ConnectionProfile = cProfile, ParsingSchema = "SYSTEM", SourceConnectionProfile = cProfile, SourceParsingSchema = "SYSTEM",
        CollectCriteria = new CollectCriteria { Source = CollectSource.Manual, ScannedSQLs = new ScannedSQLs() }
      };
      // Three Java statements plus two from each object give the seven checked after collection.
      lCriteria.CollectCriteria.ScannedSQLs.AddRange(lManual);
      FWorld.Run(UIACommand.ModifyCollectCriteria, lCriteria);
      RunSet(UIACommand.StartCollect, lCriteria);
      WorkloadSQLs lSQLs = SQLs(lID);
      Assert.Equal(7, lSQLs.Count());
      Assert.All(lSQLs, s => Assert.Equal(SQLState.Completed, s.OriginalSQLStatus));
      // Every collected statement's Name must equal its CollectedSQLName, so the SQL tab and the
      // collection name it alike.
      Assert.All(lSQLs, s => Assert.Equal(s.Name, s.CollectedSQLName));

      // A run scheduled once, a moment ahead: the engine starts it, the program links up and sees it to its end.
      Assert.Equal(0, FWorld.Run(UIACommand.UIReady, null));
      // Two seconds ahead keeps the start in the future when SetSchedule checks it, so NoNext is
      // false.
      DateTime lAt = DateTime.Now.AddSeconds(2);
      WindowsSchedule lSchedule = new WindowsSchedule { Enable = true, Mode = WindowsScheduleMode.Once, StartDate = lAt.Date, StartTime = lAt };
      // Datatypes limits the modification to the schedule alone.
      FWorld.Run(UIACommand.ModifyAdviseCriteria, new Set { ID = lID, Schedule = lSchedule, Datatypes = new List<Datatype> { Datatype.Schedule } });
      Assert.False(RunSet(UIACommand.SetSchedule, Target(lID, "SYSTEM"))[0].Schedule.NoNext);
      Assert.Equal(SetState.SCScheduled, RunSet(UIACommand.StartSchedule, Target(lID, "SYSTEM")).Last(s => s.State != SetState.None).State);
      TestWorld.Pump(() => DateTime.Now > lAt);
      // Marks how many messages the UI had before the tick, so every later check looks only at
      // newer ones.
      int lSeen = ToUI().Count;
      object lScheduler = typeof(UIALib.Engine).GetField("Scheduler", cAny).GetValue(FWorld.Engine);
      // Tick is invoked by reflection with a null argument so the scheduler fires now that the
      // start time has passed.
      lScheduler.GetType().GetMethod("Tick", cAny).Invoke(lScheduler, new object[] { null });

      TestWorld.Pump(() => ToUI().Skip(lSeen).Any(t => ControllerAction.PrepareUIAndLinkUpEngine.Equals(t.Item1.ActionCommand)));
      // The payload of the newest link-up message is replayed into a fresh ucUIABaseUI on the UI
      // thread, which links the program to the run the engine started.
      object lRunning = ToUI().Skip(lSeen).Last(t => ControllerAction.PrepareUIAndLinkUpEngine.Equals(t.Item1.ActionCommand)).Item2;
      TestWorld.InUI(() =>
      {
        ucUIABaseUI lBaseUI = new ucUIABaseUI();
        lBaseUI.Controller = FWorld.Controller;
        lBaseUI.CallExecuteInUI(new TCommandWithCallerID(ControllerAction.PrepareUIAndLinkUpEngine, UIAControl.Desc), lRunning);
      });
      // True when any newer message to the Process control is a SchedulerStartIndex return whose
      // Set is this workload and passes aWhich.
      Func<Func<Set, bool>, bool> lToProcess = aWhich => ToUI().Skip(lSeen).Any(t => UIAControl.Process.Equals(t.Item1.UserControlID) && t.Item1.ActionCommand is CommandReturn r
        && r.Command == UIACommand.SchedulerStartIndex && t.Item2 is Set s && s.ID == lID && aWhich(s));
      // First a result with generations must arrive, then the run's end: paused indexes with
      // RunMode Stopped.
      TestWorld.Pump(() => lToProcess(s => s.Gens != null && s.Gens.HasElement()));
      TestWorld.Pump(() => lToProcess(s => s.State == SetState.GAPausedIndexes && s.RunMode == RunMode.Stopped));
    }

    [Fact]
    public void ScanOptionsDecideWhatIsFound()
    {
      string lID = RunSet(UIACommand.NewSet, new Set { Name = "Options" })[0].ID;

      // SQL in comments is scanned when asked.
      Assert.Equal(4, Scan(lID, JavaFile(Options(false, true))).Count);
      Assert.Contains(Scan(lID, JavaFile(Options(false, true))), s => s.SQLText == "SELECT * FROM sales.orders WHERE status = ?" && s.Line == 2);

      // A keyword run into a longer word starts a statement only when whole keywords are not required.
      ScanCriteria lClipboard = ScanCriteria.NewClipboard();
      // The first statement's keyword is glued to "v_count". Both statements end with semicolons,
      // and the expected texts leave them out.
      string lText = "v_countSELECT COUNT(*) FROM sales.orders;\nSELECT cust_name FROM sales.customers;";
      // The clipboard is set on the UI thread because Windows Forms clipboard calls need an STA
      // thread.
      TestWorld.InUI(() => System.Windows.Forms.Clipboard.SetText(lText));
      lClipboard.Options = Options(true, true);
      // With whole keywords required, only the second statement is found.
      Assert.Single(Scan(lID, lClipboard));
      lClipboard.Options = Options(true, false);
      Assert.Equal(new[] { "SELECT COUNT(*) FROM sales.orders", "SELECT cust_name FROM sales.customers" }, Scan(lID, lClipboard).Select(s => s.SQLText).ToArray());
    }

    [Fact]
    public void ACursorLoopsSelectEndsAtItsClosingParenthesis()
    {
      string lFile = Path.Combine(FWorld.Folder, "ship.sql");
      // The quoted status value holds its own parentheses. The statement must end at the
      // parenthesis before LOOP, not at the one inside the quotes.
      File.WriteAllText(lFile, "BEGIN\n  FOR r IN (SELECT o.order_id FROM sales.orders o WHERE o.status = 'SHIPPED (late)') LOOP\n    NULL;\n  END LOOP;\nEND;\n/\n");

      List<ScannedSQL> lFound = Scan(RunSet(UIACommand.NewSet, new Set { Name = "Loop" })[0].ID, ScanCriteria.NewFile(lFile, 1));

      Assert.Equal("SELECT o.order_id FROM sales.orders o WHERE o.status = 'SHIPPED (late)'", Assert.Single(lFound).SQLText);
    }

    [Fact]
    public void AUnionOfQueriesInParenthesesIsOneStatement()
    {
      string lFile = Path.Combine(FWorld.Folder, "union.sql");
      // The statement begins with a parenthesis rather than a keyword, yet both bracketed queries
      // and the UNION must come out as one text; the semicolon after it is dropped.
      const string cUnion = "(SELECT order_id FROM orders WHERE channel = 'WEB') UNION (SELECT order_id FROM order_items WHERE product_id = 9)";
      File.WriteAllText(lFile, cUnion + ";\n");

      List<ScannedSQL> lFound = Scan(RunSet(UIACommand.NewSet, new Set { Name = "Union" })[0].ID, ScanCriteria.NewFile(lFile, 1));

      Assert.Equal(cUnion, Assert.Single(lFound).SQLText);
    }

    [Fact]
    public void AStopWhileTheStatementsAreGatheredAbortsTheCollection()
    {
      Set lCriteria = SalesArea("Stopped");
      // The user stops as the first statements come in.
      ControllerTestEngine.Handler = (c, r) => FWorld.Engine.Execute(c, x =>
      {
        // Each answer is passed on first and inspected afterwards, so the controller sees
        // everything the engine sent.
        r(x);
        Set lSet;
        UIAXML.Read(x, out lSet);
        // An answer with statements in SCFillingSQL means gathering has begun. An abort for the
        // same command is sent then, and its reply is discarded.
        if (lSet != null && lSet.SQLs != null && lSet.State == SetState.SCFillingSQL)
          FWorld.Engine.Execute(TXMLOperator.Envelope(TXMLOperator.Z_Abort, c), y => { });
      });

      List<SetState> lStates = RunSet(UIACommand.StartCollect, lCriteria).Select(s => s.State).Where(s => s != SetState.None).ToList();

      // The collection's last two states must be aborting and then aborted, and it must never
      // reach the plan phase.
      Assert.Equal(new[] { SetState.SCAbortingSQL, SetState.SCAbortedSQL }, lStates.Skip(lStates.Count - 2).ToArray());
      Assert.DoesNotContain(SetState.SCFillingPlan, lStates);
    }

    [Fact]
    public void ASearchStartedWhileTheStatementsAreValidatedRunsOnceTheyAre()
    {
      Set lCriteria = SalesArea("Early");
      // The user presses Start as the first plans come in, as the Process page allows.
      List<Set> lSearch = null;
      System.Threading.Thread lStart = null;
      ControllerTestEngine.Handler = (c, r) => FWorld.Engine.Execute(c, x =>
      {
        r(x);
        Set lSet;
        UIAXML.Read(x, out lSet);
        // StartIndex runs on its own thread while the collection is still answering. lStart ==
        // null makes sure only the first plan answer starts it.
        if (lSet != null && lSet.State == SetState.SCFillingPlan && lStart == null)
          (lStart = new System.Threading.Thread(() => lSearch = RunSet(UIACommand.StartIndex, Target(lCriteria.ID, "SALES")))).Start();
      });

      RunSet(UIACommand.StartCollect, lCriteria);

      // Waits up to a minute for the early search to finish.
      Assert.True(lStart.Join(60000));
      // The early search must still produce index results, since it runs once validation
      // completes.
      Assert.Contains(lSearch, s => s.Gens != null && s.Gens.Any(g => g.Indexes != null));
    }

    [Fact]
    public void AStoppedSearchIsPausedAndStartGoesOnFromItsResult()
    {
      string lID = Collect(new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "SALES" }, "SALES");
      // The user stops once the second result has come.
      int lResults = 0;
      ControllerTestEngine.Handler = (c, r) => FWorld.Engine.Execute(c, x =>
      {
        r(x);
        Set lSet;
        UIAXML.Read(x, out lSet);
        // Counts only answers carrying index results and aborts on the second one.
        if (lSet != null && lSet.Gens != null && lSet.Gens.Any(g => g.Indexes != null) && ++lResults == 2)
          FWorld.Engine.Execute(TXMLOperator.Envelope(TXMLOperator.Z_Abort, c), y => { });
      });
      List<Set> lStopped = RunSet(UIACommand.StartIndex, Target(lID, "SALES"));
      Set lEnd = lStopped.Last(s => s.State != SetState.None);
      Assert.Equal(SetState.GAPausedIndexes, lEnd.State);
      Assert.Equal(RunMode.Stopped, lEnd.RunMode);
      // The last index result before the stop is the point the next Start must go on from.
      Gen lReached = lStopped.Where(s => s.Gens != null).SelectMany(s => s.Gens).Last(g => g.Indexes != null);

      // Back to a plain pass-through, so the second run is not aborted.
      ControllerTestEngine.Handler = (c, r) => FWorld.Engine.Execute(c, r);
      List<Gen> lGoneOn = RunSet(UIACommand.StartIndex, Target(lID, "SALES")).Where(s => s.Gens != null).SelectMany(s => s.Gens).Where(g => g.Indexes != null).ToList();

      Assert.NotEmpty(lGoneOn);
      // Every new result must have a lower improved cost than lReached. The comparison is strict,
      // so starting over from a worse point fails it.
      Assert.All(lGoneOn, g => Assert.True(g.Stat.Total.Improved[Goal.Cost] < lReached.Stat.Total.Improved[Goal.Cost]));
      // The first new result keeps every index lReached had.
      Assert.All(lReached.Indexes, x => Assert.Contains(lGoneOn[0].Indexes, y => y.Name == x.Name));
    }

    [Fact]
    public void AResultsProjectionCoversTheWholePeriodAsTheSummaryReadsIt()
    {
      // Module narrows the SQL area collection to statements run for OrderEntry.
      string lID = Collect(new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "SALES", Module = "OrderEntry" }, "SALES");
      RunSet(UIACommand.StartIndex, Target(lID, "SALES"));
      // Asks for the summary of generation "1" only.
      Set lAsk = new Set { ID = lID, Gens = new Gens() };
      lAsk.Gens.Add(new Gen { ID = "1" });
      // LoadGenSummary can answer several times; the last answer that carries projection
      // statistics is used.
      Gen lGen = RunSet(UIACommand.LoadGenSummary, lAsk).Select(s => s.Gens[0]).Last(g => g.ProjectionStats != null);

      TestWorld.InUI(() =>
      {
        ucStatChart lChart = new ucStatChart();
        // The chart is built on the UI thread, and every goal's projected value must be above
        // zero.
        lChart.UpdateSummaryProjection(lGen, CollectSource.SQLArea);
        Assert.All(new[] { Goal.IO, Goal.CPU, Goal.ElapsedTime }, g => Assert.True(lChart.ValueOf(g) > 0));
      });
    }

    [Fact]
    public void PlansShowEachRangeFilterWithItsOwnOperator()
    {
      string lID = Collect(new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "HR", Module = "HR Portal" }, "HR");
      Set lAsk = new Set { ID = lID, SQLs = new WorkloadSQLs() };
      // Details are asked for every collected statement by ID alone.
      foreach (WorkloadSQL lSQL in SQLs(lID))
        lAsk.SQLs.Add(new WorkloadSQL(lSQL.ID));
      string lPlans = string.Join("\n", RunSet(UIACommand.GetSQLDetails, lAsk)[0].SQLs.Select(s => s.ParsedDBMSXPlan));

      // Bind names are cut off after ":B" so the checks hold whatever the bind variables are
      // called. SALARY's filter stays strictly greater than, while HIRE_DATE keeps both of its
      // range operators.
      Assert.Contains("\"SALARY\">:B", lPlans);
      Assert.Contains("\"HIRE_DATE\">=:B AND \"HIRE_DATE\"<=:B", lPlans);
      Assert.DoesNotContain("\"SALARY\">=", lPlans);
    }
  }
}
