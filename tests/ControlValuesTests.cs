using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.TabComponent;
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
  /// What the user sets in the program's controls is what is taken and shown: the preferences reach an open report,
  /// a typed run length reaches the schedule, the SQL tab's texts keep what they show, on the sample database.
  /// </summary>
  [Collection("Controller")]
  public class ControlValuesTests : IDisposable
  {
    private const BindingFlags cAny = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    private readonly TestWorld FWorld = new TestWorld("control-values-tests", true);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    private static T Field<T>(object aOwner, string aName)
    {
      return (T)aOwner.GetType().GetField(aName, cAny).GetValue(aOwner);
    }

    /// <summary>A workload of the sample's SALES OrderEntry statements from the SQL area, collected, then searched when aSearch.</summary>
    private string Collected(bool aSearch)
    {
      string lID = FWorld.CollectOrderEntry("Done");
      if (aSearch)
        FWorld.Run(UIACommand.StartIndex, new Set { ID = lID, ConnectionProfile = TestWorld.Profile, ParsingSchema = "SALES" });
      return lID;
    }

    private static T Shown<T>(Form aWindow) where T : Control
    {
      return TestWorld.Find<T>(aWindow, c => c.Visible);
    }

    [Fact]
    public void PreferencesChangedWithAReportOpenReachItsOptionsAndTheReportAtOnce()
    {
      Collected(true);
      MethodInfo lAll = typeof(TWinBaseController).GetMethod("AllDispatchers", BindingFlags.Instance | BindingFlags.NonPublic);
      Func<List<object>> lDispatched = () => ((System.Collections.IEnumerable)lAll.Invoke(FWorld.Controller, null)).Cast<object>().ToList();
      // Commands an earlier test's window left in the controller's queues are not this window's to wait for.
      List<object> lLeft = lDispatched();
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          TestWorld.Pump(() => TestWorld.Find<Label>(lWindow, l => l.Name == "name" && l.Text == "Done" && l.Visible) != null);
          TestWorld.Click(TestWorld.Find<Label>(lWindow, l => l.Name == "name" && l.Text == "Done"));
          TestWorld.Pump(() => Shown<ucUIAAdvise>(lWindow) != null);
          ucThirdPageTabControl lHeader = TestWorld.Find<ucThirdPageTabControl>(lWindow, t => true);
          lHeader.SelectedTabPage = lHeader.PageThird;
          TestWorld.Pump(() => Shown<ucUIAGenDetailSummaryMidUI>(lWindow) != null);
          TestWorld.Click(TestWorld.Find<Control>(lWindow, c => c.Name == "hypReport" && c.Visible));
          TestWorld.Pump(() => Shown<ucPrintControl>(lWindow) != null && Shown<ucPrintControl>(lWindow).Report != null);
          ucPrintControl lPrint = Shown<ucPrintControl>(lWindow);
          object lBefore = lPrint.Report;
          CheckBox lScript = TestWorld.Find<CheckBox>(lPrint, c => c.Text == "Index script");
          Assert.False(lScript.Checked);

          TestWorld.WhenShown(f => f is frmPreferences, f =>
          {
            TestWorld.Find<CheckBox>(f, c => c.Text == "Index scripts").Checked = true;
            TestWorld.Find<Button>(f, b => b.Text == "OK").PerformClick();
          });
          TestWorld.FindAll<MenuStrip>(lWindow, s => true).SelectMany(s => s.Items.OfType<ToolStripMenuItem>()).SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
            .First(i => i.Text == "&Preferences...").PerformClick();

          Assert.True(lScript.Checked);
          Assert.NotNull(lPrint.Report);
          Assert.NotSame(lBefore, lPrint.Report);
          TestWorld.Pump(() => lDispatched().All(lLeft.Contains));
        }
      });
    }

    [Fact]
    public void ARunLengthTypedIntoTheScheduleEditorIsTaken()
    {
      WindowsSchedule lSchedule = null;
      List<string> lMessages = new List<string>();
      TestWorld.InUI(() =>
      {
        ucWindowsSchedule lControl = new ucWindowsSchedule();
        TestWorld.WhenShown(f => f.GetType().Name == "ScheduleEditor", lEditor =>
        {
          Field<RadioButton>(lEditor, "FScheduled").Checked = true;
          // Typed as the user types: into each box's text field, the minutes' value never changed before.
          Field<NumericUpDown>(lEditor, "FHours").Controls.OfType<TextBox>().Single().Text = "0";
          Field<NumericUpDown>(lEditor, "FMinutes").Controls.OfType<TextBox>().Single().Text = "30";
          // A length not taken is refused with a message; the editor, left open, is then cancelled.
          TestWorld.AnswerMessage(DialogResult.OK, lMessages);
          TestWorld.WhenShown(f => f == lEditor && lMessages.Count > 0 && f.DialogResult == DialogResult.None, f => f.DialogResult = DialogResult.Cancel);
          ((Button)lEditor.AcceptButton).PerformClick();
        });
        lControl.GetType().GetMethod("EditSchedule", cAny).Invoke(lControl, null);
        lSchedule = lControl.Schedule;
      });
      Assert.Empty(lMessages);
      Assert.Equal(TimeSpan.FromMinutes(30), lSchedule.Duration);
    }

    [Fact]
    public void TheSQLTabKeepsTheAWRIntervalAndListsExecutionsOnce()
    {
      TestWorld.InUI(() =>
      {
        ConnectionPrivilege lPrivilege;
        using (TDBAccessHelper lHelper = new TDBAccessHelper(TestWorld.Profile))
          lPrivilege = (ConnectionPrivilege)lHelper.GetDatabasePrivilege(TestWorld.Profile);
        using (ucAWRSettingDisplay lDisplay = new ucAWRSettingDisplay())
        {
          lDisplay.PerformQueryAndDisplayResult(lPrivilege, TestWorld.Profile);
          Label lText = lDisplay.Controls.OfType<Label>().Single();
          string lRead = lText.Text;
          Assert.Contains("taken every 240 minutes", lRead);
          // The criteria page shown again: cleared, then given the settings kept in the workload's criteria.
          int lTopNSQL, lRetention;
          lDisplay.GetData(out lTopNSQL, out lRetention);
          lDisplay.Clear();
          lDisplay.SetData(lTopNSQL, lRetention);
          Assert.Equal(lRead, lText.Text);
        }
      });

      // The statistics list shows a statement's executions in a row of its own beside its statistics' rows.
      Set lAsk = new Set { ID = Collected(false), Datatypes = new List<Datatype> { Datatype.SQLs } };
      List<WorkloadSQL> lSQLs = ((List<Set>)FWorld.Run(UIACommand.LoadSet, lAsk)).Where(s => s.SQLs != null).SelectMany(s => s.SQLs).ToList();
      Assert.NotEmpty(lSQLs);
      foreach (WorkloadSQL lSQL in lSQLs)
      {
        List<string> lNames = lSQL.SQLKeyList.Keys.Concat(lSQL.SQLInfoList.Keys).Concat(lSQL.ActualStatList.Total.Keys)
          .Select(k => TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(CollectSource.SQLArea, k)).ToList();
        lNames.Add("Executions");
        Assert.Equal(lNames.Count, lNames.Distinct().Count());
      }
    }

    [Fact]
    public void APopupLeftOpenOnADialogClosesWithIt()
    {
      TestWorld.InUI(() =>
      {
        // As the second connection's Details: a popup that only its own link closes, left open when the dialog ends.
        DevExpressPopupContainerEdit lEdit = new DevExpressPopupContainerEdit { Location = new System.Drawing.Point(10, 10) };
        lEdit.Properties.CloseOnLostFocus = lEdit.Properties.CloseOnOuterMouseClick = false;
        DevExpress.XtraEditors.PopupContainerControl lDetails = new DevExpress.XtraEditors.PopupContainerControl { Size = new System.Drawing.Size(300, 60) };
        lEdit.Properties.PopupControl = lDetails;
        using (Form lDialog = new Form())
        {
          lDialog.Controls.Add(lDetails);
          lDialog.Controls.Add(lEdit);
          lDialog.Shown += (s, e) => lDialog.BeginInvoke((Action)(() =>
          {
            lEdit.ShowPopup();
            TestWorld.Pump(() => lEdit.IsPopupOpen && lDetails.Visible);
            lDialog.DialogResult = DialogResult.OK;
          }));
          lDialog.ShowDialog();
          TestWorld.Pump(() => !lDialog.Visible);
          Assert.False(lEdit.IsPopupOpen);
          Assert.False(lDetails.Parent != null && lDetails.Parent.Visible, "the details stay on the screen");
        }
      });
    }

    [Fact]
    public void APopupClosesWhenThePageItIsOnIsHidden()
    {
      TestWorld.InUI(() =>
      {
        // As the Advanced Options on the Process page: the Home tab hides the page's parent panel, not the editor.
        DevExpressPopupContainerEdit lEdit = new DevExpressPopupContainerEdit { Location = new System.Drawing.Point(10, 10) };
        DevExpress.XtraEditors.PopupContainerControl lOptions = new DevExpress.XtraEditors.PopupContainerControl { Size = new System.Drawing.Size(300, 60) };
        lEdit.Properties.PopupControl = lOptions;
        using (Form lForm = new Form())
        {
          Panel lPage = new Panel { Dock = DockStyle.Fill };
          lPage.Controls.Add(lOptions);
          lPage.Controls.Add(lEdit);
          lForm.Controls.Add(lPage);
          lForm.Show();
          lEdit.ShowPopup();
          TestWorld.Pump(() => lEdit.IsPopupOpen && lOptions.Visible);
          lPage.Visible = false;
          Assert.True(TestWorld.Wait(() => !lEdit.IsPopupOpen), "the popup outlives its page");
          lForm.Close();
        }
      });
    }
  }
}
