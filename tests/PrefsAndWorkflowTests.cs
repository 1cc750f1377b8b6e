/*
 * Runs whole flows through the test world's controller. The preferences dialog is saved and
 * reloaded, usage events are logged when an index search starts, a statement is handed to another
 * module, a workflow job becomes a manual workload, and a running search is linked up again at
 * start. Collect builds a finished workload, Run sends a command straight to the controller, and
 * ToUI reads what the controller handed the UI from the list that ControllerTests keeps. That
 * shared list is why this class sits in the same collection. Results that arrive on other threads
 * are polled with WaitFor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Xunit;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// Preferences, usage statistics, workflows to other modules and re-attaching a running search, on the sample
  /// database through the controller and the engine stand-in; settings and workloads go to a temporary folder.
  /// </summary>
  [Collection("Controller")]
  public class PrefsAndWorkflowTests : IDisposable
  {
    /// <summary>
    /// Every set and command here uses this connection profile and the SALES parsing schema.
    /// </summary>
    private const string cProfile = "SYSTEM@ORCL";
    /// <summary>
    /// Static is included because FToUI and FCurrentSet are static fields.
    /// </summary>
    private const BindingFlags cAny = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    private readonly TestWorld FWorld = new TestWorld("prefs-tests", true);

    /// <summary>Another module's controller: keeps what the router hands it.</summary>
    private class OtherModule : TWinBaseController
    {
      /// <summary>
      /// Router threads add to this list and tests read it, so both sides lock the list itself.
      /// </summary>
      public readonly List<Tuple<object, object>> Received = new List<Tuple<object, object>>();

      public OtherModule(TMessageLocation aLocation) : base(aLocation, null, 0) { }

      public override object ProcessBroadcastRequest(object aCommand, object aMessage)
      {
        // Only broadcasts are recorded; every other handler below answers with an empty value.
        lock (Received)
          Received.Add(Tuple.Create(aCommand, aMessage));
        return null;
      }

      public override int ProcessGetDispatcherQueue(object aCommand, object aContext) { return 0; }
      public override int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList) { return 0; }
      public override TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM() { return new TSQLTuningBaseCOMWrapper[0]; }
      public override string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType) { return null; }
      public override void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage) { aPreCommand = aPreMessage = null; }
      public override void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn) { }
      public override object ProcessUIRequest(object aCommand, object aMessage) { return null; }
      public override object ProcessUIRequest_Dispatcher(object aCommand, object aMessage) { return null; }
      public override object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage) { return null; }
      public override string ProcessEngineRequest(object aCommand, object aMessageSent, string aMessageReturn) { return null; }
      public override void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher aDispatcherAction) { }
      public override void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher aDispatcherAction) { }
      public override void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList) { }
      public override void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList) { }
      public override void ProcessUpdateActiveTab(string aXML) { }
      public override void ProcessAbortHandle(object aDispatcherList) { }
      public override void ProcessUsageStatisticsCollection(object aCommand, object aMessage) { }
    }

    /// <summary>
    /// Made once as a static at the SQL Lab location, so its Received list keeps entries across
    /// tests and each test must count from where it starts.
    /// </summary>
    private static readonly OtherModule FSQLLab = new OtherModule(TMessageLocation.IDForSQLLabController);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    #region helpers
    /// <summary>
    /// Polls every 20 ms for up to 20 seconds, then asserts the condition once more, so a success
    /// at the deadline still passes and a timeout fails here.
    /// </summary>
    private static void WaitFor(Func<bool> aCondition)
    {
      DateTime lEnd = DateTime.Now.AddSeconds(20);
      while (!aCondition() && DateTime.Now < lEnd)
        Thread.Sleep(20);
      Assert.True(aCondition());
    }

    /// <summary>What the controller has handed to the UI so far (the controller's UI is the one ControllerTests gave it).</summary>
    private static List<Tuple<TCommandWithCallerID, object>> ToUI()
    {
      // The copy is taken under the list's lock, so the caller can enumerate it while the
      // controller keeps adding.
      var lList = (List<Tuple<TCommandWithCallerID, object>>)typeof(ControllerTests).GetField("FToUI", cAny).GetValue(null);
      lock (lList)
        return lList.ToList();
    }

    /// <summary>
    /// Depth first: a matching child wins before its own children are searched, and the first match
    /// in Controls order is returned; null when nothing matches.
    /// </summary>
    private static T Find<T>(Control aParent, Func<T, bool> aWhich) where T : Control
    {
      foreach (Control lChild in aParent.Controls)
      {
        T lFound = lChild as T;
        if (lFound != null && aWhich(lFound))
          return lFound;
        lFound = Find(lChild, aWhich);
        if (lFound != null)
          return lFound;
      }
      return null;
    }

    private object Run(UIACommand aCommand, object aMessage)
    {
      // Runs in the controller as sent from the Desc control, and returns the controller's answer.
      return FWorld.Controller.ExecuteInController(new TCommandWithCallerID(aCommand, UIAControl.Desc), aMessage);
    }

    /// <summary>A workload of the statements SALES ran for the OrderEntry module, collected from the SQL area.</summary>
    private Set Collect()
    {
      // CollectOrderEntry collects in the test world and returns the new set's ID; the rest of the
      // set is then filled from LoadSet.
      string lID = FWorld.CollectOrderEntry("Order entry");
      Set lSet = new Set { ID = lID, Name = "Order entry", ConnectionProfile = cProfile, ParsingSchema = "SALES", SQLs = new WorkloadSQLs() };
      // LoadSet can answer in several parts, so each part fills only what it carries, and a null
      // or None field keeps what an earlier part gave.
      foreach (Set lPart in (List<Set>)Run(UIACommand.LoadSet, new Set { ID = lID, Datatypes = new List<Datatype> { Datatype.CollectCriteria, Datatype.SQLs } }))
      {
        lSet.CollectCriteria = lPart.CollectCriteria ?? lSet.CollectCriteria;
        lSet.State = lPart.State != SetState.None ? lPart.State : lSet.State;
        lSet.SQLCounters = lPart.SQLCounters ?? lSet.SQLCounters;
        // Statements are merged into the set's own collection rather than replacing it.
        if (lPart.SQLs != null)
          lSet.SQLs.StoreByUIAction(lPart.SQLs);
      }
      // Only a workload in SCAllFilled is used by the tests that start a search.
      Assert.Equal(SetState.SCAllFilled, lSet.State);
      return lSet;
    }

    private static string StartIndexXml(string aID)
    {
      // Builds the engine's StartIndex command by hand, with the set written by UIAXML, for
      // sending straight to the engine without the controller.
      return "<Command Name=\"" + UIAString.From(UIACommand.StartIndex) + "\" Type=\"Oracle\"><Sets>"
        + UIAXML.Write(new Set { ID = aID, ConnectionProfile = cProfile, ParsingSchema = "SALES" }) + "</Sets></Command>";
    }

    private static string UsageLog
    {
      get { return Path.Combine(TParaBase.SettingsFolder, "UsageStatistics.log"); }
    }

    /// <summary>
    /// Opens with ReadWrite sharing because the logger may still hold the file, and reads only what
    /// was appended after aLength.
    /// </summary>
    private static List<string> UsageLinesSince(long aLength)
    {
      using (FileStream lStream = new FileStream(UsageLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        lStream.Seek(aLength, SeekOrigin.Begin);
        // Splitting on both line characters with empty entries removed means CRLF leaves no blank
        // lines.
        return new StreamReader(lStream).ReadToEnd().Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries).ToList();
      }
    }
    #endregion

    [Fact]
    public void ASettingChangedInThePreferencesDialogIsReadBackAfterARestart()
    {
      TestWorld.InUI(() =>
      {
        using (frmPreferences lDialog = UIAMainWindow.CreatePreferences())
        {
          lDialog.Show();
          // Boxes are found by their caption, so a changed caption makes Find return null and the
          // assignment throws.
          Find<CheckBox>(lDialog, c => c.Text == "Recommended indexes").Checked = true;
          Find<CheckBox>(lDialog, c => c.Text == "Freeze the first rows of the SQL grid").Checked = true;
          Find<ComboBox>(lDialog, c => c.Items.Contains(TPlanImageMode.Text)).SelectedItem = TPlanImageMode.Text;
          Find<CheckBox>(lDialog, c => c.Text == "Skip queries on DUAL").Checked = false;
          // OK both closes the dialog and saves the settings that are read back below.
          Find<Button>(lDialog, b => b.Text == "OK").PerformClick();
          Assert.Equal(DialogResult.OK, lDialog.DialogResult);
        }
      });

      // A restart reads the settings file again.
      TConnectionManager.Load();
      Assert.True(TParaUIA.Instance.UIAWorkloadReport_ShowRecommendedIndexes);
      // The scripts box was not touched in the dialog, so it keeps its false value.
      Assert.False(TParaUIA.Instance.UIAWorkloadReport_ShowIndexScripts);
      Assert.True(TParaUIA.Instance.UIASummarySQLGridFreezeRows);
      Assert.Equal(TPlanImageMode.Text, TParaUIA.Instance.UIAWorkloadReport_ImageModeSelectedValue.Value);
      // The scan options keep the DUAL box that was cleared and the comment box that was left as
      // it was.
      ScanOptions lScan = UIAUtil.LoadDefaultOptions();
      Assert.False(lScan.SkipDual);
      Assert.True(lScan.SkipComment);
      TestWorld.InUI(() =>
      {
        // A newly created dialog must show the saved values again.
        using (frmPreferences lDialog = UIAMainWindow.CreatePreferences())
        {
          Assert.True(Find<CheckBox>(lDialog, c => c.Text == "Recommended indexes").Checked);
          Assert.False(Find<CheckBox>(lDialog, c => c.Text == "Skip queries on DUAL").Checked);
        }
      });
    }

    [Fact]
    public void AStartedIndexSearchWritesItsUsageEvents()
    {
      Set lSet = Collect();
      // The log's length before the run marks where new lines begin; it is 0 when there is no log
      // yet.
      long lLength = File.Exists(UsageLog) ? new FileInfo(UsageLog).Length : 0;

      // Sent through the dispatcher as if from the Process page, so the answer comes later and is
      // waited for below.
      FWorld.Controller.ExecuteInController_Dispatcher(new TCommandWithCallerID(UIACommand.StartIndex, UIAControl.Process), new Set { ID = lSet.ID, ConnectionProfile = cProfile, ParsingSchema = "SALES" });
      // The search page's own figures, as it sends them when the search starts.
      UIACustomUsageStatistics.CurrentSet = lSet;
      Dictionary<string, string> lSize = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size();
      Quest.Tuning.Common.Business.CollectUserStatistics.UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeIndexes", "Custom OptimizeIndexes SQL Workload Size", lSize);
      // Waits for the final Return of StartIndex for this set, after which its usage lines are
      // expected in the log.
      WaitFor(() => ToUI().Any(t => t.Item1.ActionCommand is CommandReturn r && r.Command == UIACommand.StartIndex && r.Type == ReturnType.Return && (t.Item2 as Set)?.ID == lSet.ID));

      List<string> lLines = UsageLinesSince(lLength);
      // Lines are tab-separated and matched by their end, whatever fields come before.
      Assert.Contains(lLines, l => l.EndsWith("\tFeature\tOptimizeIndexes\tMain OptimizeIndexes StartIndexSearching"));
      Assert.Contains(lLines, l => l.EndsWith("\tFeature\tOptimizeIndexes\tMajorUse OptimizeIndexes"));
      // Four statements are used: the "< 10" bucket.
      Assert.Equal(4, lSet.SQLCounters.UsedSQL);
      // The page's custom event puts the four used statements into the "< 10" size bucket.
      Assert.Contains(lLines, l => l.EndsWith("\tCustom OptimizeIndexes SQL Workload Size\tSQL Workload Size=< 10"));
    }

    [Fact]
    public void AWorkflowToSQLLabHandsTheSelectedStatementToTheRouterWithItsText()
    {
      Set lSet = Collect();
      WorkloadSQL lChosen = lSet.SQLs.First(s => s.CollectedSQLName == "vxxz7brhy3kt8");
      // The expected text is read from the sample database's SQL area, so the statement must
      // arrive unchanged.
      string lText = (string)XDocument.Load(Path.Combine(FWorld.Database, "ORCL.xml")).Root.Element("SqlArea").Elements("Sql").Single(s => (string)s.Attribute("Id") == "vxxz7brhy3kt8");
      // The static current set is assigned by hand so the page below works on lSet.
      typeof(UIAMidLvl).GetField("FCurrentSet", cAny).SetValue(null, lSet);
      int lBefore;
      // Received is shared across tests, so only broadcasts after this count belong to this test.
      lock (FSQLLab.Received)
        lBefore = FSQLLab.Received.Count;

      TestWorld.InUI(() =>
      {
        ucUIABaseUI lBaseUI = new ucUIABaseUI();
        lBaseUI.Controller = FWorld.Controller;
        // The base UI gets its handle before the page registers with it.
        lBaseUI.CreateControl();
        ucUIACollect lPage = new ucUIACollect();
        lPage.RegisterBaseUserControl(lBaseUI, UIAControl.Collect);
        // The user picks the statement: its details are shown in the page's SQL editor.
        typeof(ucUIACollect).GetField("FCurrentSQLID", cAny).SetValue(lPage, lChosen.ID);
        Type lActions = typeof(ucUIACollect).GetNestedType("Actions", cAny);
        typeof(ucUIACollect).GetMethod("Action", cAny).Invoke(lPage, new object[] { Enum.Parse(lActions, "GetSQLDetails"), lChosen.ID });
        // ... and clicks "Optimize SQL" above it.
        typeof(ucUIACollect).GetMethod("sqlTextEditorCtrl1_OnClickOptimizeInSQLabBtn", cAny).Invoke(lPage, null);
      });

      Tuple<object, object> lHanded;
      // Single fails if the click sent no broadcast or more than one.
      lock (FSQLLab.Received)
        lHanded = FSQLLab.Received.Skip(lBefore).Single();
      Assert.Equal(WorkflowControllerCommandType.SpecifyCurrentSet, lHanded.Item1);
      WFSSQLToLab lJob = Assert.IsType<WFSSQLToLab>(lHanded.Item2);
      Assert.Equal(lText, lJob.SQLText);
      Assert.Equal(cProfile, lJob.ConnectionProfile);
      Assert.Equal("SALES", lJob.ParsingSchema);
      // The job must carry the statement's text, the set's profile and schema, and the target
      // mode.
      Assert.Equal(LabMode.Target, lJob.Mode);
    }

    [Fact]
    public void AJobHandedInBecomesANewManualWorkloadAndClosingWaitsWhileItLoads()
    {
      const string cFirst = "SELECT order_id, order_total FROM sales.orders WHERE customer_id = :1";
      const string cSecond = "UPDATE sales.orders SET status = :1 WHERE order_id = :2";
      TestWorld.InUI(() =>
      {
        Form lForm = new Form();
        ucUIABaseUI lBaseUI = new ucUIABaseUI { Dock = DockStyle.Fill };
        lBaseUI.Controller = FWorld.Controller;
        lForm.Controls.Add(lBaseUI);
        UIAMainWindow lWindow = new UIAMainWindow(lForm, lBaseUI);
        lForm.Show();

        // StatsXML holds one SQL element per statement, in the order they should appear in the
        // manual input.
        lWindow.NewSetForWorkflow(new WFSJobToUIAorAIM
        {
          ConProfile = cProfile, ParsingUser = "SALES", SourceModule = TBaseCommon.ProductModule.SQL_Tuning,
          StatsXML = "<SQLs><SQL>" + cFirst + "</SQL><SQL>" + cSecond + "</SQL></SQLs>"
        });

        // The new workload takes the job's connection, and manual input (stored by the engine) as its source.
        Set lSet = (Set)typeof(UIAMidLvl).GetField("FCurrentSet", cAny).GetValue(null);
        Assert.Equal(cProfile, lSet.ConnectionProfile);
        Assert.Equal("SALES", lSet.ParsingSchema);
        // Read back through the controller, the stored set must still be in criteria setup with
        // manual input as its source.
        Set lStored = ((List<Set>)Run(UIACommand.LoadSet, new Set { ID = lSet.ID, Datatypes = new List<Datatype> { Datatype.CollectCriteria } }))[0];
        Assert.Equal(SetState.SetupCriteria, lStored.State);
        Assert.Equal(CollectSource.SQL_Manual, lStored.CollectCriteria.Source);
        // The first manual input page found anywhere under the base UI.
        ucUIAManualInputMidUI lManual = Find<ucUIAManualInputMidUI>(lBaseUI, m => true);
        Assert.Equal(new[] { cFirst, cSecond }, lManual.ScannedSQLs.Select(q => q.SQLText).ToArray());

        // Closing the window asks the workloads' tab, which refuses while one of them loads.
        lBaseUI.ConcurrentAdd(lSet.ID, Processing.LoadSet);
        // While the set is marked as loading, Close is refused and the form stays undisposed.
        lForm.Close();
        Assert.False(lForm.IsDisposed);
        lBaseUI.ConcurrentRemove(lSet.ID, Processing.LoadSet);
        // Once the mark is removed, Close goes through and disposes the shown form.
        lForm.Close();
        Assert.True(lForm.IsDisposed);
      });
    }

    [Fact]
    public void ARunLeftGoingIsReattachedAtStart()
    {
      Set lSet = Collect();
      // A search already runs in the engine when the program starts; the engine is slow to go on.
      ManualResetEvent lFirstMessage = new ManualResetEvent(false);
      // The engine runs on a pool thread outside the controller, so the controller learns of the
      // search only when it asks the engine at start.
      ManualResetEvent lGoOn = new ManualResetEvent(false);
      ThreadPool.QueueUserWorkItem(o => FWorld.Engine.Execute(StartIndexXml(lSet.ID), r =>
      {
        lFirstMessage.Set();
        lGoOn.WaitOne(20000);
      }));
      // The callback signals the first message, then blocks for up to 20 seconds, holding the
      // search mid-run until lGoOn is set.
      Assert.True(lFirstMessage.WaitOne(20000));
      // Later checks skip the entries seen so far.
      int lSeen = ToUI().Count;

      // The start: the Home page says the UI is ready; the engine answers that work is running and lists it.
      Assert.Equal(1, Run(UIACommand.UIReady, null));
      WaitFor(() => ToUI().Skip(lSeen).Any(t => ControllerAction.PrepareUIAndLinkUpEngine.Equals(t.Item1.ActionCommand)));
      string lRunning = (string)ToUI().Skip(lSeen).First(t => ControllerAction.PrepareUIAndLinkUpEngine.Equals(t.Item1.ActionCommand)).Item2;
      lSeen = ToUI().Count;
      TestWorld.InUI(() =>
      {
        ucUIABaseUI lBaseUI = new ucUIABaseUI();
        lBaseUI.Controller = FWorld.Controller;
        // A new base UI gets the link-up command as the Home page would, which attaches the
        // running search again.
        lBaseUI.CallExecuteInUI(new TCommandWithCallerID(ControllerAction.PrepareUIAndLinkUpEngine, UIAControl.Desc), lRunning);
      });

      // The Home page linked up: the search's progress reaches the search page again, to its end.
      Func<ReturnType, bool> lToProcess = aType => ToUI().Skip(lSeen).Any(t => UIAControl.Process.Equals(t.Item1.UserControlID) && t.Item1.ActionCommand is CommandReturn r
        && r.Command == UIACommand.StartIndex && r.Type == aType && (t.Item2 as Set)?.ID == lSet.ID);
      // Progress for this set must reach the Process page while the engine is still held.
      WaitFor(() => lToProcess(ReturnType.ContentReturn));
      // Releasing the engine lets the search go on to its paused and final messages.
      lGoOn.Set();
      WaitFor(() => ToUI().Skip(lSeen).Any(t => t.Item1.ActionCommand is CommandReturn r && r.Command == UIACommand.StartIndex && (t.Item2 as Set)?.State == SetState.GAPausedIndexes));
      WaitFor(() => lToProcess(ReturnType.Return));
    }
  }
}
