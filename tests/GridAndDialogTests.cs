using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.SQLWorkload;
using Xunit;
using CollectCriteria = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The Open dialog, the grids of the Result tab and the source connection's look-up, as the user meets them in the
  /// main window: a searched workload of the sample database opened after a cancelled Open, its index panes, then a
  /// new workload whose source connection is picked from the look-up.
  /// </summary>
  [Collection("Controller")]
  public class GridAndDialogTests : IDisposable
  {
    private const BindingFlags cAny = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    private readonly TestWorld FWorld = new TestWorld("grid-dialog-tests");

    public void Dispose()
    {
      FWorld.Dispose();
    }

    private static Control Command(Control aParent, string aText)
    {
      return TestWorld.Find<Label>(aParent, l => l.Text == aText);
    }

    /// <summary>The first shown control of type T (named aName, or one of the names aName lists split by '|'), once there.</summary>
    private static T Shown<T>(Control aParent, string aName = null) where T : Control
    {
      T lFound = null;
      TestWorld.Pump(() => (lFound = TestWorld.Find<T>(aParent, c => c.Visible && (aName == null || aName.Split('|').Contains(c.Name)))) != null);
      return lFound;
    }

    /// <summary>The user's click on a grid cell: the pointer over it, the left button (or aButton) pressed and let go.</summary>
    private static void ClickCell(GridControl aGrid, int aRowHandle, string aColumnName, MouseButtons aButton = MouseButtons.Left)
    {
      GridView lView = (GridView)aGrid.MainView;
      Point lAt = Enumerable.Range(0, aGrid.Height / 2).SelectMany(y => Enumerable.Range(0, aGrid.Width / 4).Select(x => new Point(x * 4, y * 2))).First(p =>
      {
        GridHitInfo lHit = lView.CalcHitInfo(p);
        return lHit.InRowCell && lHit.RowHandle == aRowHandle && lHit.Column.Name == aColumnName;
      });
      Cursor.Position = aGrid.PointToScreen(lAt);
      foreach (string lEvent in new[] { "OnMouseDown", "OnMouseUp" })
        typeof(Control).GetMethod(lEvent, cAny).Invoke(aGrid, new object[] { new MouseEventArgs(aButton, 1, lAt.X, lAt.Y, 0) });
    }

    [Fact]
    public void TheListOfAllResultsOpensTheResultWhoseNameIsLeftClickedOnly()
    {
      Assert.Equal(0, TestWorld.Connect(TestWorld.Profile, "manager", false));
      string lID = FWorld.CollectOrderEntry("Done");
      FWorld.Run(UIACommand.ModifyAdviseCriteria, new Set { ID = lID, Goal = Goal.Cost, Datatypes = new List<Datatype> { Datatype.Goal } });
      FWorld.Run(UIACommand.StartIndex, new Set { ID = lID, ConnectionProfile = TestWorld.Profile, ParsingSchema = "SALES" });
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          TestWorld.Click(Shown<Label>(lWindow, "name"));
          FWorld.Settle();
          // The search page's link to all results: a right click on a result's name leaves the list open, a left click opens it.
          bool lStayedOpen = false;
          TestWorld.WhenShown(f => f is frmGenList, f =>
          {
            GridControl lResults = (GridControl)TestWorld.Find<Control>(f, c => c.Name == "devExpressGridControl1");
            FWorld.Settle(() => lResults.MainView.RowCount > 0);
            ClickCell(lResults, 0, "gridColumnName", MouseButtons.Right);
            lStayedOpen = f.DialogResult == DialogResult.None;
            ClickCell(lResults, 0, "gridColumnName");
          });
          TestWorld.Click(Shown<Control>(lWindow, "hypShowAllGen"));
          Assert.True(lStayedOpen);
          Shown<ucUIAGenDetailSummaryMidUI>(lWindow);
          FWorld.Settle();
        }
      });
    }

    [Fact]
    public void AWorkloadOpenedAfterACancelledOpenShowsItsIndexesAndANewOneTakesAPickedConnection()
    {
      // A workload of the SALES statements, searched for indexes on the stored connection.
      Assert.Equal(0, TestWorld.Connect(TestWorld.Profile, "manager", true));
      string lID = ((List<Set>)FWorld.Run(UIACommand.NewSet, new Set { Name = "Orders" }))[0].ID;
      Set lCriteria = new Set
      {
        ID = lID, State = SetState.SetupCriteria, ConnectionProfile = TestWorld.Profile, ParsingSchema = "SALES", SourceConnectionProfile = TestWorld.Profile,
        SourceParsingSchema = "SALES", CollectCriteria = new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "SALES" }
      };
      FWorld.Run(UIACommand.ModifyCollectCriteria, lCriteria);
      FWorld.Run(UIACommand.StartCollect, lCriteria);
      FWorld.Run(UIACommand.ModifyAdviseCriteria, new Set { ID = lID, Goal = Goal.Cost, Datatypes = new List<Datatype> { Datatype.Goal } });
      FWorld.Run(UIACommand.StartIndex, new Set { ID = lID, ConnectionProfile = TestWorld.Profile, ParsingSchema = "SALES" });
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          ucRecentBrowser lHome = TestWorld.Find<ucRecentBrowser>(lWindow, r => true);
          // Home > Open SQL Workload...: the row the list focuses as it loads can be opened at once; the user cancels.
          TestWorld.WhenShown(f => f is frmSetList, f =>
          {
            FWorld.Settle();
            Assert.True(TestWorld.Find<Control>(f, c => c.Name == "btnOpen").Enabled);
            ((Button)TestWorld.Find<Control>(f, c => c.Name == "btnCancel")).PerformClick();
          });
          TestWorld.Click(Command(lHome, lHome.HeadButtons[1].Text));
          Assert.True(lWindow.Enabled);
          // Opened again, Open opens the workload and gives the main window back.
          TestWorld.WhenShown(f => f is frmSetList, f =>
          {
            FWorld.Settle(() => ((GridControl)TestWorld.Find<Control>(f, c => c.Name == "gridControl1")).MainView.RowCount == 1);
            ((Button)TestWorld.Find<Control>(f, c => c.Name == "btnOpen")).PerformClick();
          });
          TestWorld.Click(Command(lHome, lHome.HeadButtons[1].Text));
          Assert.True(lWindow.Enabled);
          ucThirdPageTabControl lHeader = TestWorld.Find<ucThirdPageTabControl>(lWindow, t => true);
          Assert.Equal("Orders", lHeader.SessionName);

          // Result tab: an index on a table with another recommended index; its pane lists that one, and a click on it moves there.
          // (Once the Process tab has loaded the runs; the header's click selects the page.)
          FWorld.Settle();
          XtraTabControl lTabs = TestWorld.Find<XtraTabControl>(lHeader, t => true);
          lTabs.SelectedTabPage = lTabs.TabPages.Cast<XtraTabPage>().Single(p => p.Text == "Result");
          GridControl lIndexes = Shown<GridControl>(lWindow, "gridIndex");
          FWorld.Settle(() => lIndexes.MainView.RowCount > 0);
          GridView lIndexView = (GridView)lIndexes.MainView;
          List<RecommendedIndex> lListed = Enumerable.Range(0, lIndexView.RowCount).Select(h => (RecommendedIndex)lIndexView.GetRow(h)).ToList();
          RecommendedIndex lShown = lListed.First(i => lListed.Any(o => o != i && o.TableSchema == i.TableSchema && o.TableName == i.TableName));
          RecommendedIndex lOther = lListed.First(o => o != lShown && o.TableSchema == lShown.TableSchema && o.TableName == lShown.TableName);
          ClickCell(lIndexes, lListed.IndexOf(lShown), "grdColIndexName");
          ucBreadCrumb lTrail = Shown<ucBreadCrumb>(lWindow);
          TestWorld.Pump(() => lTrail.CurrentItem.Caption == lShown.Name);
          ucUIAGenDetailIndexMidUI lIndexPage = Shown<ucUIAGenDetailIndexMidUI>(lWindow);
          // Unless this session connected already, the pane asks the user to connect first.
          Control lPane = Shown<Control>(lIndexPage, "grdOtherIndexInformation|hypConnect");
          if (lPane is DevExpressHyperLinkEdit)
            TestWorld.Click(lPane);
          GridControl lOthers = Shown<GridControl>(lIndexPage, "grdOtherIndexInformation");
          GridView lOtherView = (GridView)lOthers.MainView;
          FWorld.Settle(() => Enumerable.Range(0, lOtherView.RowCount).Any(h => (string)lOtherView.GetRowCellValue(h, "IndexName") == lOther.Name));
          ClickCell(lOthers, Enumerable.Range(0, lOtherView.RowCount).First(h => (string)lOtherView.GetRowCellValue(h, "IndexName") == lOther.Name), "grdColIndexName");
          TestWorld.Pump(() => lTrail.CurrentItem.Caption == lOther.Name);
          // Closed from Home's Opened strip and opened again from Recent, it is back on that index, whose pane lists the first.
          FWorld.Settle();
          TestWorld.Click(Command(lHeader, "Home"));
          FWorld.Settle();
          TestWorld.Click(TestWorld.Find<Label>(TestWorld.Find<ucViewSession>(lWindow, v => true), l => l.Text == "\u00D7"));
          FWorld.Settle();
          TestWorld.Click(Shown<Label>(lWindow, "name"));
          FWorld.Settle();
          lTabs.SelectedTabPage = lTabs.TabPages.Cast<XtraTabPage>().Single(p => p.Text == "Result");
          lOtherView = (GridView)Shown<GridControl>(Shown<ucUIAGenDetailIndexMidUI>(lWindow), "grdOtherIndexInformation").MainView;
          FWorld.Settle();
          Assert.Single(Enumerable.Range(0, lOtherView.RowCount), h => (string)lOtherView.GetRowCellValue(h, "IndexName") == lShown.Name);

          // Home > New SQL Workload > SQL Area: the stored connection picked in the look-up is the source's at once.
          TestWorld.Click(Command(lHeader, "Home"));
          TestWorld.Click(Command(lHome, lHome.HeadButtons[0].Text));
          TestWorld.Click(Shown<Control>(lWindow, "btnSQLArea"));
          ucUIACriteriaInputMidUI lCriteriaPage = Shown<ucUIACriteriaInputMidUI>(lWindow);
          DevExpressLookUpEdit lSource = Shown<DevExpressLookUpEdit>(lCriteriaPage);
          lSource.ShowPopup();
          ListBox lChoices = (ListBox)((ToolStripControlHost)typeof(PopupBaseEdit).GetField("FHost", cAny).GetValue(lSource)).Control;
          lChoices.SelectedIndex = lChoices.Items.Cast<object>().Select(Convert.ToString).ToList().IndexOf(TestWorld.Profile);
          TestWorld.Press(lChoices, Keys.Enter);
          Assert.Equal(TestWorld.Profile, lSource.EditValue);
          Assert.True((bool)typeof(ucWorkloadChartBase).GetField("FHasConnection", cAny).GetValue(TestWorld.Find<ucWorkloadChartItem>(lCriteriaPage, c => true)));
        }
      });
    }
  }
}
