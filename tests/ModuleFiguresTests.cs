using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Xunit;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The figures a workload keeps and reports as the main window joins them: its stored data-warehouse share through an
  /// edit of its advanced options after a restart, its result summary's elapsed-time columns and recommended indexes,
  /// and the usage entries of its deletion from Home.
  /// </summary>
  [Collection("Controller")]
  public class ModuleFiguresTests : IDisposable
  {
    private readonly TestWorld FWorld = new TestWorld("figures-tests", true);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    private int AnswerCount()
    {
      lock (FWorld.Answers)
        return FWorld.Answers.Count;
    }

    [Fact]
    public void AReopenedWorkloadKeepsItsDataWarehouseShareAndItsDeletionLogsItsFigures()
    {
      // The statements SALES ran for OrderEntry, kept with bitmap indexes auto-detected and a stored share of 50.
      string lID = FWorld.CollectOrderEntry("Order entry");
      AdvancedOption lOption = new AdvancedOption { MaxLenCompositeIndex = 4, MaxNumIndex = 50, BitmapProbabilityType = BitmapProbabilityType.Auto, DWDegreePercent = 50 };
      FWorld.Run(UIACommand.ModifyAdviseCriteria, new Set { ID = lID, Goal = Goal.Cost, AdvancedOption = lOption, Datatypes = new List<Datatype> { Datatype.Goal, Datatype.AdvancedOption } });
      string lFile = Path.Combine(FWorld.Folder, "Workloads", lID + ".xml");
      string lUsageLog = Path.Combine(TParaBase.SettingsFolder, "UsageStatistics.log");
      long lLogged = File.Exists(lUsageLog) ? new FileInfo(lUsageLog).Length : 0;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          ucThirdPageTabControl lHeader = TestWorld.Find<ucThirdPageTabControl>(lWindow, t => true);
          TestWorld.Click(TestWorld.Find<Label>(lWindow, l => l.Visible && l.Name == "name" && l.Text == "Order entry"));
          TestWorld.Pump(() => lHeader.Visible && lHeader.SessionName == "Order entry");
          lHeader.SelectedTabPage = lHeader.PageSecond;
          TestWorld.Pump(() => TestWorld.Find<ucUIAAdvise>(lWindow, p => p.Visible) != null);
          FWorld.Settle();

          // Reopened, another option is changed: the stored share stays, and User-defined shows it.
          ucAdvancedOption lOptions = TestWorld.Find<ucAdvancedOption>(lWindow, o => true);
          PopupContainerEdit lEdit = TestWorld.Find<PopupContainerEdit>(lWindow, p => p.Name == "popEditAdvOption");
          lEdit.ShowPopup();
          int lFrom = AnswerCount();
          TestWorld.Click(TestWorld.Find<CheckBox>(TestWorld.Find<Control>(lOptions, c => c.Name == "checkEditFunctionIndex"), c => true));
          TestWorld.Pump(() => FWorld.Answered(UIACommand.ModifyAdviseCriteria, ReturnType.Return, lFrom));
          XElement lStored = XElement.Load(lFile).Element(UIAXMLConsts.XML_AdvancedOption);
          Assert.Equal(new[] { "true", "50" }, new[] { (string)lStored.Attribute("FunctionalIndex"), (string)lStored.Attribute(UIAXMLConsts.XML_DWDegreePct) });
          TestWorld.Find<ImageComboBoxEdit>(lOptions, c => c.Name == "imageComboBoxEditBitmap").EditValue = BitmapProbabilityType.User;
          Assert.Equal("50% Data Warehouse", TestWorld.Find<Control>(lOptions, c => c.Name == "lblDataWarehouse" && c.Visible).Text);
          lEdit.ClosePopup();
          FWorld.Settle();

          // Searched, its result summary shows the estimated elapsed time and, right after it, the actual one, its
          // caption whole.
          lFrom = AnswerCount();
          TestWorld.Click(TestWorld.Find<Control>(lWindow, c => c.Name == "btnStart"));
          TestWorld.Pump(() => FWorld.Answered(UIACommand.StartIndex, ReturnType.Return, lFrom));
          lFrom = AnswerCount();
          lHeader.SelectedTabPage = lHeader.PageThird;
          TestWorld.Pump(() => FWorld.Answered(UIACommand.LoadGenSummary, ReturnType.Return, lFrom));
          FWorld.Settle();
          GridView lSQLView = (GridView)TestWorld.Find<GridControl>(lWindow, g => g.Name == "gridSQL").MainView;
          GridColumn lActual = lSQLView.Columns.ColumnByFieldName("Unbound_ActualStatListELAPSED_TIME");
          Assert.Equal(lSQLView.Columns.ColumnByName("grdColEstimatedElapsedTime").VisibleIndex + 1, lActual.VisibleIndex);
          Assert.True(lActual.Width > TextRenderer.MeasureText(lActual.Caption, lSQLView.GridControl.Font).Width, lActual.Caption);
          // At the default split the recommended indexes' names, tables and types show whole, and a border drags wider.
          GridControl lIndexGrid = TestWorld.Find<GridControl>(lWindow, g => g.Name == "gridIndex");
          GridView lIndexView = (GridView)lIndexGrid.MainView;
          Func<string, int[]> lShown = n => Enumerable.Range(0, lIndexGrid.Width).Where(x => lIndexView.CalcHitInfo(new Point(x, 5)).Column?.Name == n).ToArray();
          using (Graphics g = lIndexGrid.CreateGraphics())
            foreach (string lName in new[] { "grdColIndexName", "grdColTableName", "grdColIndexType" })
              for (int i = 0; i < lIndexView.RowCount; i++)
              {
                string lText = lIndexView.GetRowCellDisplayText(i, lIndexView.Columns.ColumnByName(lName));
                Assert.True(lShown(lName).Length > g.MeasureString(lText, lIndexGrid.Font).Width + 6, lText);
              }
          int[] lIndexColumn = lShown("grdColIndexName");
          foreach (KeyValuePair<string, int> lMouse in new[] { new KeyValuePair<string, int>("OnMouseDown", 0), new KeyValuePair<string, int>("OnMouseMove", 30), new KeyValuePair<string, int>("OnMouseUp", 30) })
            typeof(Control).GetMethod(lMouse.Key, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lIndexGrid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, lIndexColumn.Last() + lMouse.Value, 5, 0) });
          Assert.Equal(lIndexColumn.Length + 30, lShown("grdColIndexName").Length);
          Assert.True(TestWorld.Find<Control>(lWindow, c => c.Name == "hypPlanOrActual").Width > TextRenderer.MeasureText(rcUIA.ProjectedActualStatistics, lIndexGrid.Font).Width);

          // Home deletes it, once the user confirms.
          TestWorld.Click(TestWorld.Find<LinkLabel>(lHeader, l => l.Text == "Home"));
          TestWorld.WhenShown(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
          Panel lRow = TestWorld.FindAll<Panel>(lWindow, p => p.Tag is Set && p.Controls["name"]?.Text == "Order entry").First();
          TestWorld.Click(TestWorld.Find<Label>(lRow, l => l.Text == "Delete" && l.Visible));
          TestWorld.Pump(() => !File.Exists(lFile));
          FWorld.Settle();
        }
      });

      // The usage entries of the deletion give the workload's figures: its best result cuts the cost by over 90%
      // and improves 2 of its 4 statements.
      string lLog;
      using (FileStream lStream = new FileStream(lUsageLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
      {
        lStream.Seek(lLogged, SeekOrigin.Begin);
        lLog = new StreamReader(lStream).ReadToEnd();
      }
      Assert.Contains("\tPercentage Improvement of Deleted Optimized Indexe sSession=90% ~ 100%", lLog);
      Assert.Contains("\tPercentage of Improved SQL in  Deleted Optimized Indexes Session=50% ~ 59% of total", lLog);
    }
  }
}
