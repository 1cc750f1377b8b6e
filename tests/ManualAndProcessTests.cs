/*
 * Drives the manual SQL input page, its scan dialog, the database object browser and several
 * Process tab controls on a UI thread, with the controller and engine of a per-test TestWorld
 * serving the commands. Each test creates a set through the controller and installs it as the
 * pages' shared current set. It then either lets a modal dialog open and answers it from a
 * WinForms timer that ticks inside the dialog's message loop, or feeds scan replies straight to
 * the scan page. Results captured on the UI thread are asserted afterwards, and some outcomes are
 * confirmed by asking the controller for what it stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
  /// The manual SQL input and code scan (ucUIAManualInputMidUI with its scan dialog) and the Process tab's own
  /// controls, on the sample database through the engine stand-in. The pages run on a UI thread of their own; the
  /// scan replies reach the scan page the way the controller delivers them.
  /// </summary>
  [Collection("Controller")]
  public class ManualAndProcessTests : IDisposable
  {
    /// <summary>
    /// Connection profile given to every set and scan request these tests send.
    /// </summary>
    private const string cProfile = "SYSTEM@ORCL";
    private const string cThreeStatements =
      "-- order entry queries\n"
      + "SELECT order_id, order_total FROM orders WHERE customer_id = :1;\n"
      + "UPDATE orders SET status = 'SHIPPED' WHERE order_id = :2;\n"
      + "\n"
      + "SELECT cust_name FROM customers WHERE region = :3 ORDER BY cust_name;\n";
    /// <summary>
    /// Lets reflection reach the private fields and methods of the controls under test, static or
    /// instance.
    /// </summary>
    private const BindingFlags cAny = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own world, released in
    /// Dispose; its Folder receives the temporary files.
    /// </summary>
    private readonly TestWorld FWorld = new TestWorld("manual-tests", true);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    #region helpers
    /// <summary>
    /// Reads a named field of any visibility; a wrong name leaves GetField returning null, so the
    /// GetValue call throws a NullReferenceException.
    /// </summary>
    private static T Field<T>(object aOwner, string aName)
    {
      return (T)aOwner.GetType().GetField(aName, cAny).GetValue(aOwner);
    }

    /// <summary>The pages' current set (static, shared by every page) without loading it from the engine.</summary>
    private static void SetCurrentSet(Set aSet)
    {
      // Passes null as the instance because FCurrentSet is static, so the set becomes current for
      // every page in the process until it is replaced.
      typeof(UIAMidLvl).GetField("FCurrentSet", cAny).SetValue(null, aSet);
    }

    private object Run(UIACommand aCommand, Set aSet)
    {
      // Sends the command as though the manual input control issued it and returns the
      // controller's untyped result, which callers cast to the shape each command yields.
      return FWorld.Controller.ExecuteInController(new TCommandWithCallerID(aCommand, UIAControl.ManualInput), aSet);
    }

    private string NewSet()
    {
      // NewSet answers with a list whose first set carries the assigned ID; the current set is
      // then built locally in the SetupCriteria state instead of being loaded back.
      string lID = ((List<Set>)Run(UIACommand.NewSet, new Set { Name = "Manual" }))[0].ID;
      SetCurrentSet(new Set { ID = lID, State = SetState.SetupCriteria, ConnectionProfile = cProfile, ParsingSchema = "SALES" });
      return lID;
    }

    /// <summary>
    /// The engine answers the scan aScan waits for; each answer goes to the page as the controller hands it over:
    /// the begin, content as the set it holds, an error or abort as the set sent, and the end.
    /// </summary>
    private void AnswerScan(ucUIAScanMidUI aScan, string aSetID)
    {
      // The criteria are read from the scan page's CurrentUIScanID field, so this must run after
      // the page has started its scan.
      Set lSent = new Set { ID = aSetID, ConnectionProfile = cProfile, ScanCriteria = Field<ScanCriteria>(aScan, "CurrentUIScanID") };
      // Serializes the scan request as the controller would for transfer, tagged as coming from
      // the scan control.
      string lXML = FWorld.Controller.ProcessGetXML(new TCommandWithCallerID(UIACommand.Scan, UIAControl.ManualScan), lSent, TGetXMLType.fortransfer);
      List<string> lReplies = new List<string>();
      // Runs the request in the engine and gathers every reply the callback receives, in arrival
      // order.
      FWorld.Engine.Execute(lXML, r => lReplies.Add(r));
      // A scan with no reply would leave the page without a result, so the test fails here
      // instead.
      Assert.NotEmpty(lReplies);
      // Follows the controller's framing: one begin notice, then each reply in order, then the
      // closing Return.
      aScan.ExecuteInUIFromUserControl(new CommandReturn(UIACommand.Scan, ReturnType.BEGINRETURN, lSent), lSent);
      foreach (string lReply in lReplies)
        aScan.ExecuteInUIFromUserControl(new CommandReturn(UIACommand.Scan, ReturnTypeOf(lReply, out Set lSet), lSent), lSet ?? lSent);
      aScan.ExecuteInUIFromUserControl(new CommandReturn(UIACommand.Scan, ReturnType.Return, lSent), lSent);
    }

    private static ReturnType ReturnTypeOf(string aReply, out Set aSet)
    {
      aSet = null;
      // Abort and pause are recognized by message type first, so such replies never reach the
      // error check or the set reader below.
      switch (TXMLOperator.getMessageType(aReply))
      {
        case TMessageType.IDOfAbortMessage: return ReturnType.AbortResultReturn;
        case TMessageType.IDOfPauseMessage: return ReturnType.PauseReturn;
      }
      // A reply that loads as a COM error message counts as an error; anything else is read as a
      // set and reported as content.
      if (new TNonDispatchCOMError().loadXML(aReply))
        return ReturnType.ErrorReturn;
      UIAXML.Read(aReply, out aSet);
      return ReturnType.ContentReturn;
    }

    /// <summary>
    /// Runs the page's scan of aCriteria (aText shown) with its dialog; aInDialog acts in the dialog once the engine
    /// has answered, and must close it.
    /// </summary>
    private void ScanWithDialog(ucUIAManualInputMidUI aPage, string aSetID, ScanCriteria aCriteria, string aText, Action<ucUIAScanMidUI> aInDialog)
    {
      // Created on the UI thread, so its Tick runs on that thread's message loop, including the
      // loop the modal scan dialog pumps.
      System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer { Interval = 50 };
      lTimer.Tick += (s, e) =>
      {
        frmScan lDialog = Application.OpenForms.OfType<frmScan>().FirstOrDefault();
        // Polls every 50 ms; ticks before the dialog exists and is shown just return.
        if (lDialog == null || !lDialog.Visible)
          return;
        // Stopping first keeps a later tick from answering the scan a second time while the
        // callback is still running.
        lTimer.Stop();
        // The scan page is taken from the manual input page's ucScanMidUI1 field, not from the
        // dialog form.
        ucUIAScanMidUI lScan = Field<ucUIAScanMidUI>(aPage, "ucScanMidUI1");
        AnswerScan(lScan, aSetID);
        // aInDialog must close the dialog, or the Scan call below never returns.
        aInDialog(lScan);
      };
      lTimer.Start();
      // Scan is private, so it is invoked by reflection with null for its last two arguments; the
      // timer above relies on this call staying inside the dialog until it closes.
      aPage.GetType().GetMethod("Scan", cAny).Invoke(aPage, new object[] { aCriteria, aText, null, null });
      // Reached only after the dialog has closed and Scan has returned.
      lTimer.Dispose();
    }

    private string TempFile(string aName, string aText)
    {
      // Writes the text under the world's folder and returns the full path used as the scan
      // source.
      string lPath = Path.Combine(FWorld.Folder, aName);
      File.WriteAllText(lPath, aText);
      return lPath;
    }
    #endregion

    #region manual input
    [Fact]
    public void AFileWithThreeStatementsGivesThreePickedStatementsInTheManualListAndTheWorkload()
    {
      string lID = NewSet();
      string lFile = TempFile("orders.sql", cThreeStatements);
      List<ScannedSQL> lManual = null;
      TestWorld.InUI(() =>
      {
        ucUIAManualInputMidUI lPage = new ucUIAManualInputMidUI();
        ScanWithDialog(lPage, lID, ScanCriteria.NewFile(lFile, 1), cThreeStatements, s =>
        {
          // All three statements found are selected, and the status line reports the same count.
          Assert.Equal(3, s.SelectedSQLs.Count());
          Assert.Equal("3 SQL found.", s.ucScanUI1.lblStatus.Text);
          // OK hands the selection back to the manual input page and closes the dialog, which lets
          // Scan return.
          s.ucScanUI1.btnOK.PerformClick();
        });
        // Copied to a list on the UI thread so the assertions below run on the test thread without
        // touching the control.
        lManual = lPage.ScannedSQLs.ToList();
        // With statements in the manual list the page allows collecting; the empty-text test below
        // covers the false case.
        Assert.True(lPage.CanCollect());
      });

      Assert.Equal(3, lManual.Count);
      Assert.All(lManual, s => Assert.Equal("orders.sql", s.Source));
      Assert.All(lManual, s => Assert.Equal("File", s.SourceType));
      Assert.Equal(new[] { 2, 3, 5 }, lManual.Select(s => s.Line).ToArray());
      // The list keeps the file's order, so the UPDATE sits second.
      Assert.StartsWith("UPDATE orders", lManual[1].SQLText);

      // Collecting takes the manual list as the workload's SQL.
      Set lCriteria = new Set
      {
        ID = lID, State = SetState.SetupCriteria, ConnectionProfile = cProfile, ParsingSchema = "SALES", SourceConnectionProfile = cProfile, SourceParsingSchema = "SALES",
        CollectCriteria = new CollectCriteria { Source = CollectSource.Manual, ScannedSQLs = new ScannedSQLs() }
      };
      // The manual list becomes the collect criteria's statements, with Source set to Manual.
      lCriteria.CollectCriteria.ScannedSQLs.AddRange(lManual);
      // The criteria are stored first, then the collect is started on the same set.
      Run(UIACommand.ModifyCollectCriteria, lCriteria);
      Run(UIACommand.StartCollect, lCriteria);
      WorkloadSQLs lSQLs = new WorkloadSQLs();
      // Loading only the SQLs datatype can come back in several parts; parts without SQLs are
      // skipped and the rest merged into one workload.
      foreach (Set lPart in (List<Set>)Run(UIACommand.LoadSet, new Set { ID = lID, Datatypes = new List<Datatype> { Datatype.SQLs } }))
      {
        if (lPart.SQLs != null)
          lSQLs.StoreByUIAction(lPart.SQLs);
      }
      // Each of the three manual statements became one workload statement.
      Assert.Equal(3, lSQLs.Count());
    }

    [Fact]
    public void ATextWithoutStatementsGivesNoneAndSaysSo()
    {
      string lID = NewSet();
      // Plain prose with no SQL statement in it.
      const string cNotes = "Meeting notes: nothing to run here.\nOrders are fine.\n";
      string lFile = TempFile("notes.txt", cNotes);
      List<ScannedSQL> lManual = null;
      TestWorld.InUI(() =>
      {
        ucUIAManualInputMidUI lPage = new ucUIAManualInputMidUI();
        ScanWithDialog(lPage, lID, ScanCriteria.NewFile(lFile, 3), cNotes, s =>
        {
          // Nothing is found, so OK stays disabled and only Cancel can close the dialog.
          Assert.Empty(s.SelectedSQLs);
          Assert.Equal("0 SQL found.", s.ucScanUI1.lblStatus.Text);
          Assert.False(s.ucScanUI1.btnOK.Enabled);
          s.ucScanUI1.btnCancel.PerformClick();
        });
        lManual = lPage.ScannedSQLs.ToList();
        // With an empty manual list the page refuses to collect.
        Assert.False(lPage.CanCollect());
      });
      Assert.Empty(lManual);
    }

    [Fact]
    public void AStatementRemovedLeavesTheList()
    {
      string lID = NewSet();
      string lFile = TempFile("orders.sql", cThreeStatements);
      TestWorld.InUI(() =>
      {
        ucUIAManualInputMidUI lPage = new ucUIAManualInputMidUI();
        // The page is enabled first; Endisable later recomputes the remove link's state from this
        // and the focused row.
        lPage.SetEnable(true);
        ScanWithDialog(lPage, lID, ScanCriteria.NewFile(lFile, 1), cThreeStatements, s => s.ucScanUI1.btnOK.PerformClick());
        ucManualInputUI lUI = Field<ucManualInputUI>(lPage, "ucManualInputUI1");
        lUI.ScannedSQLGridView.FocusedRowHandle = 1;
        lPage.Endisable();
        // With a row focused on an enabled page the remove link is enabled.
        Assert.True(lUI.hypRemove.Enabled);

        // Clicking the link removes the focused statement from the page's list.
        lUI.hypRemove.ShowBrowser();

        Assert.Equal(new[] { 2, 5 }, lPage.ScannedSQLs.Select(x => x.Line).ToArray());
        // Focus stays at index 1, now the last SELECT, and the SQL editor shows that statement's
        // text.
        Assert.Equal(lPage.ScannedSQLs.ElementAt(1).SQLText, lUI.SQLTextEditor.SQLText);
      });
    }

    [Fact]
    public void ADatabaseObjectsSourceComesThroughGetDDLAndIsScannedUnderItsName()
    {
      string lID = NewSet();
      List<ScannedSQL> lManual = null;
      TestWorld.InUI(() =>
      {
        ScanCriteria lCriteria;
        string lSource;
        using (frmDBObj lBrowser = new frmDBObj(HelpTopics.UIA))
        {
          // The browser asks for DDL through this event; it is answered by the controller's GetDDL
          // command for the test's set with the profile and scan criteria the browser passes.
          lBrowser.OnGetDLL += (cp, sc) => (string)FWorld.Controller.ExecuteInController(new TCommandWithCallerID(UIACommand.GetDDL, UIAControl.ManualInput),
            new Set { ID = lID, ConnectionProfile = cp, ScanCriteria = sc });
          // Supplies the profile and the schemas the browser lists.
          lBrowser.Init(cProfile, "SYSTEM@ORCL", new List<string> { "HR", "SALES" });
          lBrowser.Show();
          // Choosing schema and type fills the object list.
          Field<ComboBox>(lBrowser, "FSchemas").SelectedItem = "HR";
          Field<ComboBox>(lBrowser, "FTypes").SelectedItem = "PROCEDURE";
          ListBox lObjects = Field<ListBox>(lBrowser, "FObjects");
          // HR holds a single procedure in the sample database.
          Assert.Equal(new object[] { "ADD_JOB_HISTORY" }, lObjects.Items.Cast<object>().ToArray());
          // The row holds the underscores below the line of its text.
          Assert.True(lObjects.GetItemRectangle(0).Height > TextRenderer.MeasureText("ADD_JOB_HISTORY", lObjects.Font).Height);
          // Selecting the object fixes the scan criteria and the DDL text read below.
          lObjects.SelectedIndex = 0;
          lCriteria = lBrowser.GetScanCriteria();
          lSource = lBrowser.GetDisplayedDDLText();
          lBrowser.Close();
        }
        // The criteria describe the object by schema and type, which reappear on the scanned
        // statements.
        Assert.Equal(ScanType.DBObject, lCriteria.Type);
        Assert.Equal("HR", lCriteria.DBObjSchema);
        Assert.Equal("PROCEDURE", lCriteria.DBObjType);
        Assert.Contains("INSERT INTO job_history", lSource);

        ucUIAManualInputMidUI lPage = new ucUIAManualInputMidUI();
        // The displayed DDL is scanned like any text, with the object criteria naming its source.
        ScanWithDialog(lPage, lID, lCriteria, lSource, s => s.ucScanUI1.btnOK.PerformClick());
        lManual = lPage.ScannedSQLs.ToList();
      });
      // The procedure's DDL yields two statements, the second an UPDATE on employees.
      Assert.Equal(2, lManual.Count);
      // Source carries the object name and PathOrOwner its schema.
      Assert.All(lManual, s => Assert.Equal("ADD_JOB_HISTORY", s.Source));
      Assert.All(lManual, s => Assert.Equal("HR", s.PathOrOwner));
      Assert.StartsWith("UPDATE employees", lManual[1].SQLText);
    }

    [Fact]
    public void AnAbortEndsTheScanWithWhatWasFoundSoFar()
    {
      string lID = NewSet();
      TestWorld.InUI(() =>
      {
        // The scan page is driven alone here: no dialog and no engine, with replies built by hand.
        ucUIAScanMidUI lScan = new ucUIAScanMidUI();
        ScanCriteria lCriteria = ScanCriteria.NewClipboard();
        // Starts a clipboard scan of the three-statement text; the begin notice below then opens
        // the reply sequence.
        lScan.Scan(cProfile, lCriteria, cThreeStatements, null);
        Set lSent = new Set { ID = lID, ScanCriteria = lCriteria };
        lScan.ExecuteInUIFromUserControl(new CommandReturn(UIACommand.Scan, ReturnType.BEGINRETURN, lSent), lSent);
        // Builds one content reply holding a single selected statement on aLine and progress at
        // aPercent.
        Func<int, int, Set> lBatch = (aLine, aPercent) =>
        {
          Set lSet = new Set { ID = lID, CollectCriteria = new CollectCriteria { ScannedSQLs = new ScannedSQLs() }, Progress = new Progress { Percent = aPercent } };
          lSet.CollectCriteria.ScannedSQLs.Add(new ScannedSQL { ID = aLine.ToString(), Line = aLine, Selected = true, SQLText = "SELECT 1 FROM orders" });
          return lSet;
        };

        lScan.ExecuteInUIFromUserControl(new CommandReturn(UIACommand.Scan, ReturnType.ContentReturn, lSent), lBatch(2, 40));
        // The abort arrives between batches.
        lScan.ExecuteInUIFromUserControl(new CommandReturn(UIACommand.Scan, ReturnType.AbortResultReturn, lSent), lSent);
        lScan.ExecuteInUIFromUserControl(new CommandReturn(UIACommand.Scan, ReturnType.ContentReturn, lSent), lBatch(5, 80));

        // Only the statement found before the abort remains.
        Assert.Equal(new[] { 2 }, lScan.SelectedSQLs.Select(s => s.Line).ToArray());
        Assert.Equal("1 SQL found.", lScan.ucScanUI1.lblStatus.Text);
        // What was found before the abort can still be accepted, and the page allows closing.
        Assert.True(lScan.ucScanUI1.btnOK.Enabled);
        Assert.True(lScan.CanClose());
      });
    }
    #endregion

    #region Process tab
    [Fact]
    public void StopConditionEditorsKeepTheirValuesOnceClosed()
    {
      TestWorld.InUI(() =>
      {
        // Starts at 25 and is later set to 140, beyond a percentage's range.
        ucPercent lPercent = new ucPercent { Caption = "Improvement Percentage", Value = 25 };
        // Duration only: no end time shown and no cap within the next day.
        ucEndTimeOrDuration lDuration = new ucEndTimeOrDuration { CapWithInNextDay = false, EndTimeVisible = false };
        lDuration.SetStart(DateTime.Now);
        // 30 hours 15 minutes, longer than one day.
        lDuration.Duration = new TimeSpan(30, 15, 0);
        lPercent.Value = 140;
        // Both editors are disposed before their values are read, as when their form closes.
        lPercent.Dispose();
        lDuration.Dispose();
        // The out-of-range 140 reads back as 100.
        Assert.Equal(100, lPercent.Value);
        // A duration over a day survives disposal unchanged.
        Assert.Equal(new TimeSpan(30, 15, 0), lDuration.Duration);
      });
    }

    [Fact]
    public void TheProgressGraphDrawsTheGenerationsAndOpensTheLatest()
    {
      TestWorld.InUI(() =>
      {
        ucUIAAdviseProgressGraph lGraph = new ucUIAAdviseProgressGraph { Size = new Size(700, 300) };
        // Cost is the primary goal, so the line checked below is drawn in the cost colour.
        lGraph.UpdatePrimaryGoal(Goal.Cost);
        lGraph.UpdateConstantLine();
        Func<string, int, double, Gen> lGen = (aID, aSeconds, aImproved) =>
        {
          // Each generation has an original cost of 1000 and the given improved cost, so
          // generation 2 at 500 halves it and generation 1 at 800 cuts a fifth.
          Gen g = new Gen { ID = aID, Goal = Goal.Cost, SearchDuration = TimeSpan.FromSeconds(aSeconds), Stat = new TimeslotStat<GoalStat> { Total = new GoalStat() } };
          g.Stat.Total.Original[Goal.Cost] = 1000;
          g.Stat.Total.Improved[Goal.Cost] = aImproved;
          return g;
        };
        // Generations are passed with 2 first; generation 2 searched 240 s and generation 1
        // searched 60 s.
        lGraph.ReturnGen(new[] { lGen("2", 240, 500), lGen("1", 60, 800) });
        // A total search of 6 minutes with GAStarted set.
        lGraph.UpdateSearchDuration(new SearchDuration { Total = TimeSpan.FromMinutes(6), GAStarted = true });
        lGraph.UpdateSummary(lGen("2", 240, 500).Stat, Goal.Cost);
        BaseGeneration lOpened = null;
        // Records which generation the graph asks to open.
        lGraph.OnSelectGen += g => lOpened = g;

        Control lChart = Field<Control>(lGraph, "FChart");
        // Draws into a bitmap the size of the chart control instead of onto the screen.
        using (Bitmap lBitmap = new Bitmap(lChart.Width, lChart.Height))
        {
          using (Graphics g = Graphics.FromImage(lBitmap))
            lGraph.GetType().GetMethod("DrawChart", cAny).Invoke(lGraph, new object[] { g });
          Color lCost = Color.FromArgb(TParaUIA.Instance.UIAGoalCostColor);
          bool lLine = false;
          // Scans the pixels until one matches the configured cost colour exactly; a single match
          // counts as the line being drawn.
          for (int x = 0; x < lBitmap.Width && !lLine; x++)
            for (int y = 0; y < lBitmap.Height && !lLine; y++)
              lLine = lBitmap.GetPixel(x, y).ToArgb() == lCost.ToArgb();
          Assert.True(lLine, "the cost line is drawn");
        }
        // View detail reports the generation to open through OnSelectGen.
        Field<DevExpress.XtraEditors.SimpleButton>(lGraph, "FViewDetail").PerformClick();
        // The generation opened is 2, the one with the longer search.
        Assert.Equal("2", lOpened.ID);
        // Zoom reads 100 percent, none having been applied.
        Assert.Equal(100, lGraph.GetUIData().ZoomPercent);
      });
    }

    [Fact]
    public void AScheduleWithNoNextRunIsRefused()
    {
      string lID = NewSet();
      WindowsSchedule lSchedule = null;
      DialogResult lAnswer = DialogResult.None;
      TestWorld.InUI(() =>
      {
        ucWindowsSchedule lControl = new ucWindowsSchedule();
        // Captures the result the control reports once the editor closes.
        lControl.OnSetSchedule += r => lAnswer = r;
        System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer { Interval = 50 };
        lTimer.Tick += (s, e) =>
        {
          // The editor is found among the open forms by type name and visibility.
          Form lEditor = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "ScheduleEditor" && f.Visible);
          if (lEditor == null)
            return;
          lTimer.Stop();
          // Picks a scheduled run, once, starting two days ago, so its only run time is already
          // past.
          Field<RadioButton>(lEditor, "FScheduled").Checked = true;
          Field<ComboBox>(lEditor, "FMode").SelectedItem = "Once";
          Field<DateTimePicker>(lEditor, "FStartDate").Value = DateTime.Today.AddDays(-2);
          ((Button)lEditor.AcceptButton).PerformClick();
        };
        lTimer.Start();
        // EditSchedule is private and runs the editor as a dialog; the timer's tick, running in
        // that loop, fills and accepts it.
        lControl.GetType().GetMethod("EditSchedule", cAny).Invoke(lControl, null);
        lTimer.Dispose();
        // Read on the UI thread, after the editor closed.
        lSchedule = lControl.Schedule;
      });
      // The control accepts the editor's schedule even with its start in the past and reports Yes.
      Assert.Equal(DialogResult.Yes, lAnswer);
      Assert.Equal(WindowsScheduleMode.Once, lSchedule.Mode);

      // Enabled, then stored on the set with only the Schedule datatype sent.
      lSchedule.Enable = true;
      Run(UIACommand.ModifyAdviseCriteria, new Set { ID = lID, Schedule = lSchedule, Datatypes = new List<Datatype> { Datatype.Schedule } });
      // Asks the controller to register the schedule for the set.
      List<Set> lReply = (List<Set>)Run(UIACommand.SetSchedule, new Set { ID = lID, ConnectionProfile = cProfile, ParsingSchema = "SALES", ScheduleUsername = "" });

      // A single run already in the past has no next run, and the reply says so through NoNext.
      Assert.True(lReply[0].Schedule.NoNext);
    }
    #endregion
  }
}
