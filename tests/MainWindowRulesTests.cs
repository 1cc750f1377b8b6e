/*
 * These tests open the main window on the UI thread and drive it by clicking controls found by
 * type, name or text. They check what the controller answered through FWorld.Answers and what the
 * window shows. Two tests share a set-up. CollectOrderEntryAndHoldItsSearch blocks the engine's
 * search after its first result until the test releases it, so the window can be inspected
 * mid-search. StartSearch waits for that hold, and DeleteOnHome ends by deleting the workload
 * through Home's confirmation. The remaining tests reach non-public members by reflection to check
 * single rules: which Start is a session's first, the usage statistic buckets, and the report
 * chart's axis range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Common.TabComponent;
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
  /// The module's own rules as the main window joins them: the Home summary of a search, deleting a workload whose
  /// result was viewed, the report's sections, the Home list's rename; and the rules of the report chart and usage
  /// statistics.
  /// </summary>
  [Collection("Controller")]
  public class MainWindowRulesTests : IDisposable
  {
    /// <summary>
    /// Reaches static and non-public members, such as UIAMidLvl.FCurrentSet and the report's chart
    /// field.
    /// </summary>
    private const BindingFlags cAny = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    private readonly TestWorld FWorld = new TestWorld("main-window-rules-tests", true);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    /// <summary>
    /// Commands on a Home row are visible labels, matched by their exact text.
    /// </summary>
    private static Control Command(Control aParent, string aText)
    {
      return TestWorld.Find<Label>(aParent, l => l.Text == aText && l.Visible);
    }

    /// <summary>
    /// Home rows are panels whose Tag is a Set, matched by their "name" child. The result is null
    /// when no row has that name, which is how DeleteOnHome sees a row go.
    /// </summary>
    private static Panel Row(Form aWindow, string aName)
    {
      return TestWorld.FindAll<Panel>(TestWorld.Find<ucRecentBrowser>(aWindow, r => true), p => p.Tag is Set).FirstOrDefault(p => p.Controls["name"].Text == aName);
    }

    /// <summary>
    /// Gives null while no control of that type is visible, which the pumps below rely on.
    /// </summary>
    private static T Shown<T>(Form aWindow) where T : Control
    {
      return TestWorld.Find<T>(aWindow, c => c.Visible);
    }

    private static void ShowTab(Form aWindow, int aIndex)
    {
      // Switches the page's tab strip by position; 1 leads to the Start button's page and 2 to the
      // result summary.
      TestWorld.Find<XtraTabControl>(TestWorld.Find<ucThirdPageTabControl>(aWindow, t => true), t => true).SelectedTabPageIndex = aIndex;
    }

    [Fact]
    public void ASearchIsSummarisedOnHomeItsViewedResultIsReportedWithoutStatisticsAndTheWorkloadDeleted()
    {
      // lHeld is set by the engine handler when it holds the search; lGoOn is set by the test to
      // let it go on.
      ManualResetEvent lHeld = new ManualResetEvent(false), lGoOn = new ManualResetEvent(false);
      string lID = CollectOrderEntryAndHoldItsSearch(lHeld, lGoOn);
      // The report's sections: recommended indexes without the statements' statistics.
      foreach (TParaBase.ParameterKey lKey in new[] { TParaBase.ParameterKey.UIAWorkloadReport_ShowWorkloadSummary, TParaBase.ParameterKey.UIAWorkloadReport_ShowIndexScripts,
        TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQL, TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_Stat })
        TConnectionManager.SetParameterValue(lKey, "F");
      // Only the recommended indexes section stays on; the other four were turned off just above.
      TConnectionManager.SetParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ShowRecommendedIndexes, "T");
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          StartSearch(lWindow, lHeld);

          // While it searches, Home's summary of the active workload shows its best result so far.
          TestWorld.Click(TestWorld.Find<LinkLabel>(lWindow, l => l.Text == "Home"));
          ucUIAHomeMidUI lHome = Shown<ucUIAHomeMidUI>(lWindow);
          Control lIndexes = TestWorld.Find<Control>(lHome, c => c.Name == "lblNumIndex");
          // Home must show an index count, not NotAvailable, while the search is still held.
          TestWorld.Pump(() => lIndexes.Visible && lIndexes.Text != rcUIA.NotAvailable);
          // Releases the held search so it can finish.
          lGoOn.Set();

          // The finished search's result summary, and its report.
          TestWorld.Pump(() => FWorld.Answered(UIACommand.StartIndex, ReturnType.Return));
          // The answer count is taken under the lock, so the LoadSet check only accepts an answer
          // that arrives after the click.
          int lSeen;
          lock (FWorld.Answers)
            lSeen = FWorld.Answers.Count;
          TestWorld.Click(Row(lWindow, "Order entry").Controls["name"]);
          TestWorld.Pump(() => FWorld.Answered(UIACommand.LoadSet, ReturnType.Return, lSeen));
          ShowTab(lWindow, 2);
          TestWorld.Pump(() => FWorld.Answered(UIACommand.LoadGenSummary, ReturnType.Return));
          GridView lIndexView = (GridView)TestWorld.Find<GridControl>(lWindow, g => g.Name == "gridIndex").MainView;
          // The grid rows are RecommendedIndex objects, and their names are what the report must
          // contain.
          List<string> lIndexNames = Enumerable.Range(0, lIndexView.RowCount).Select(i => ((RecommendedIndex)lIndexView.GetRow(i)).Name).ToList();
          Assert.NotEmpty(lIndexNames);
          TestWorld.Click(TestWorld.Find<Control>(lWindow, c => c.Name == "hypReport"));
          PrintControl lPreview = null;
          // lPreview is assigned inside the condition, and pumping continues until the preview is
          // shown and its document is built.
          TestWorld.Pump(() => (lPreview = Shown<PrintControl>(lWindow)) != null && lPreview.PrintingSystem?.Document != null);
          List<string> lTexts = lPreview.PrintingSystem.Document.Texts.ToList();
          Assert.All(lIndexNames, n => Assert.Contains(n, lTexts));

          // Home deletes the workload whose result was viewed, once the user confirms.
          DeleteOnHome(lWindow);
        }
      });
      // After the window is closed, the saved workload list must no longer hold the workload.
      Assert.DoesNotContain((List<Set>)FWorld.Run(UIACommand.LoadSetList, true), s => s.ID == lID);
    }

    [Fact]
    public void AWorkloadLeftWhileItsStatementsWaitForItsSearchLeavesTheHeaderToTheOneShownAndIsDeletedOnceTheSearchEnds()
    {
      ManualResetEvent lHeld = new ManualResetEvent(false), lGoOn = new ManualResetEvent(false);
      CollectOrderEntryAndHoldItsSearch(lHeld, lGoOn);
      // A second, empty workload to open while the first one's statements still wait.
      FWorld.Run(UIACommand.NewSet, new Set { Name = "Monday" });
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          StartSearch(lWindow, lHeld);

          // While it searches its statements are shown (their load waits for the search), and another workload is opened.
          TestWorld.Click(TestWorld.Find<Control>(lWindow, c => c.Name == "hypViewSQL"));
          TestWorld.Pump(() => Shown<ucUIACollect>(lWindow) != null);
          TestWorld.Click(TestWorld.Find<LinkLabel>(lWindow, l => l.Text == "Home"));
          TestWorld.Click(Row(lWindow, "Monday").Controls["name"]);
          TestWorld.Pump(() => Shown<ucUIAChooseSource>(lWindow) != null);
          // Counted before the release, so only the LoadSet answered after the search ends is
          // awaited.
          int lSeen;
          lock (FWorld.Answers)
            lSeen = FWorld.Answers.Count;
          // Releasing the search lets the statement load that waited on it answer.
          lGoOn.Set();
          TestWorld.Pump(() => FWorld.Answered(UIACommand.LoadSet, ReturnType.Return, lSeen));
          // The load answered for the workload no longer on screen leaves the header's name alone.
          Assert.Equal("Monday", TestWorld.Find<ucThirdPageTabControl>(lWindow, t => true).SessionName);

          // The search over, Home deletes it once the user confirms.
          DeleteOnHome(lWindow);
        }
      });
    }

    /// <summary>
    /// A workload "Order entry" of the statements SALES ran for the OrderEntry module, collected from the SQL area. The
    /// engine holds its search after the first result (aHeld is set) until aGoOn is set.
    /// </summary>
    private string CollectOrderEntryAndHoldItsSearch(ManualResetEvent aHeld, ManualResetEvent aGoOn)
    {
      string lID = FWorld.CollectOrderEntry("Order entry");
      // Only StartIndex answers that contain a Gen element are held. Set returns true, so each
      // such answer waits up to 20 seconds for aGoOn. Once aGoOn is set, later results pass
      // straight through.
      ControllerTestEngine.Handler = (c, r) => FWorld.Engine.Execute(c, x =>
      {
        r(x);
        if (x.Contains("<" + UIAXMLConsts.XML_Gen + " ") && ControllerTestEngine.NameOf(c) == UIAString.From(UIACommand.StartIndex))
          aGoOn.WaitOne(aHeld.Set() ? 20000 : 0);
      });
      return lID;
    }

    /// <summary>Opens "Order entry" from Home, starts its search on the Process tab and waits for the engine to hold it.</summary>
    private void StartSearch(Form aWindow, ManualResetEvent aHeld)
    {
      TestWorld.Click(Row(aWindow, "Order entry").Controls["name"]);
      ShowTab(aWindow, 1);
      // Start is clicked only once the Advise page is shown and its button is enabled.
      TestWorld.Pump(() => Shown<ucUIAAdvise>(aWindow) != null && TestWorld.Find<Control>(aWindow, c => c.Name == "btnStart").Enabled);
      TestWorld.Click(TestWorld.Find<Control>(aWindow, c => c.Name == "btnStart"));
      TestWorld.Pump(() => aHeld.WaitOne(0));
    }

    /// <summary>Home deletes "Order entry" once the user confirms, with no other message.</summary>
    private void DeleteOnHome(Form aWindow)
    {
      List<string> lSaid = new List<string>();
      TestWorld.Click(TestWorld.Find<LinkLabel>(aWindow, l => l.Text == "Home"));
      // The confirmation is answered Yes. When it closes, lSaid goes to TestWorld.AnswerMessage,
      // and the test then requires lSaid to be empty. This is registered before the click because
      // the box is modal.
      TestWorld.WhenShown(f => f.GetType().Name == "MessageBoxForm", f =>
      {
        f.FormClosed += (s, e) => TestWorld.AnswerMessage(DialogResult.OK, lSaid);
        f.DialogResult = DialogResult.Yes;
      });
      TestWorld.Click(Command(Row(aWindow, "Order entry"), "Delete"));
      Assert.Empty(lSaid);
      // The row disappears only once the delete has gone through.
      TestWorld.Pump(() => Row(aWindow, "Order entry") == null);
    }

    [Fact]
    public void ANameGivenOnHomeStaysWhenASourceIsChosen()
    {
      string lID = ((List<Set>)FWorld.Run(UIACommand.NewSet, new Set { Name = "Monday" }))[0].ID;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          Panel lRow = Row(lWindow, "Monday");
          TestWorld.Click(Command(lRow, "Rename"));
          // The edit box appears inside the row being renamed.
          TextBox lEdit = TestWorld.Find<TextBox>(lRow, t => t.Visible);
          lEdit.Text = "Weekly orders";
          // Enter commits the new name.
          TestWorld.Press(lEdit, Keys.Enter);
          TestWorld.Click(Row(lWindow, "Weekly orders").Controls["name"]);
          TestWorld.Pump(() => Shown<ucUIAChooseSource>(lWindow) != null);
          TestWorld.Click(TestWorld.Find<Control>(lWindow, c => c.Name == "btnSQLArea"));
          TestWorld.Pump(() => Shown<ucUIACriteriaInputMidUI>(lWindow) != null);
          // Choosing the SQL area source must not bring back the old name in the header.
          Assert.Equal("Weekly orders", TestWorld.Find<ucThirdPageTabControl>(lWindow, t => true).SessionName);
        }
      });
      // The rename must also be saved, not only shown.
      Assert.Equal("Weekly orders", ((List<Set>)FWorld.Run(UIACommand.LoadSetList, true)).Single(s => s.ID == lID).Name);
    }

    [Theory]
    [InlineData(SetState.SCAllFilled, true)]
    [InlineData(SetState.GAPausedIndexes, false)]
    public void OnlyTheStartOfACollectedWorkloadIsTheSessionsFirst(SetState aState, bool aFirst)
    {
      // The page reads the static current set, so each case sets it first. Only a workload that is
      // fully collected (SCAllFilled) makes its Start the session's first; a paused search does
      // not.
      typeof(UIAMidLvl).GetField("FCurrentSet", cAny).SetValue(null, new Set { ID = "1", State = aState });
      using (ucUIAAdvise lPage = new ucUIAAdvise())
        Assert.Equal(aFirst, typeof(ucUIAAdvise).GetMethod("IsTheSessionFirstTimeClickStart", cAny).Invoke(lPage, null));
    }

    [Fact]
    public void UsageBucketsHoldTheCountsTheirLabelsName()
    {
      // Five tables fall in the "5 ~ 9" bucket and 45 indexes in "40 ~ 49". Both enabled stop
      // conditions are named together, joined by " + ".
      UIACustomUsageStatistics.CurrentSet = new Set { NumberOfTableToRecommendIndexes = 5,
        StopCondition = new StopCondition { Enable = true, EnablePercentGoal = true, EnableStagnantDuration = true } };
      UIACustomUsageStatistics.CurrentGen = new Gen { Counters = new GenCounters { Index = 45 } };
      Assert.Equal("5 ~ 9", UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload()["Number of Tables in Workload"]);
      Assert.Equal("40 ~ 49 indexes", UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result()["Indexes Recommended in Viewed Result"]);
      Assert.Equal("Improvement reached + No further improvement", UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_StopConditions()["Stop Conditions"]);
    }

    [Fact]
    public void TheReportChartReachesDownToAGoalThatGotMuchWorse()
    {
      // Cost halved; I/O tripled, a change of -200%.
      GoalStat lStat = new GoalStat();
      // With both goals starting at 100, Cost's 50 is a 50% gain. I/O's 300 is a change of (100 −
      // 300) / 100, that is −200%.
      lStat.Original[Goal.Cost] = lStat.Original[Goal.IO] = 100;
      lStat.Improved[Goal.Cost] = 50;
      lStat.Improved[Goal.IO] = 300;
      Gen lGen = new Gen { Goal = Goal.Cost, Stat = new TimeslotStat<GoalStat> { Total = lStat } };
      using (ucUIAWorkloadReport lPage = new ucUIAWorkloadReport())
      using (rptOptimzeIndexesReport lReport = new rptOptimzeIndexesReport(new Set(), lGen, lPage))
      {
        lReport.UpdateSummary(lGen);
        XRChart lChart = (XRChart)typeof(rptOptimzeIndexesReport).GetField("devExpressReportChart1", cAny).GetValue(lReport);
        // The Y axis must reach down to at least −200 so that the I/O change fits on the chart.
        Assert.True(Convert.ToDouble(((XYDiagram)lChart.Diagram).AxisY.WholeRange.MinValue) <= -200);
      }
    }
  }
}
