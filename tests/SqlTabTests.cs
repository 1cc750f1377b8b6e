/*
 * Tests the SQL tab's pages and controls one at a time. Each test puts a page or control on a set
 * made through the controller and checks what it sends or shows against the sample database. The
 * constructor connects the main profile with its password before every test. Helpers reach private
 * fields and methods by reflection through base types, detach the criteria page from the static
 * connection event, and answer modal dialogs from a timer. The tests cover the AWR licence gate,
 * the connection chooser, module-filtered collection, the day chart's selection, the first chart
 * click after connecting, the scan dialog, name validation, the second connection and a
 * statement's detail views.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.SQLWorkload;
using Xunit;
using CollectCriteria = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The SQL tab (choose the source, set the criteria, collect, review) through its pages and controls, the
  /// controller and the engine stand-in, on the sample database stubs/OracleDb/sample/ORCL.xml.
  /// </summary>
  [Collection("Controller")]
  public class SqlTabTests : IDisposable
  {
    private const string cProfile = "SYSTEM@ORCL";
    /// <summary>
    /// The day whose snapshots the AWR and chart tests use; the chart test also checks that the
    /// next day forgets its selection.
    /// </summary>
    private static readonly DateTime cDay = new DateTime(2026, 12, 10);
    /// <summary>
    /// Built per test, since xUnit makes a new instance for each; Dispose ends it.
    /// </summary>
    private readonly TestWorld FWorld = new TestWorld("sqltab-tests");

    private class SourcePage : ucUIAChooseSource
    {
      public Set TheSet;
      /// <summary>
      /// The override returns the field, so the test sets the page's workload by assigning TheSet.
      /// </summary>
      protected override Set CurrentSet { get { return TheSet; } }
    }

    private class CriteriaPage : ucUIACriteriaInputMidUI
    {
      public Set TheSet;
      protected override Set CurrentSet { get { return TheSet; } }
    }

    public SqlTabTests()
    {
      // Runs before each test; the last argument matches the chooser test's saved-password check,
      // true here and false for APP.
      Assert.Equal(0, TestWorld.Connect(cProfile, "manager", true));
    }

    public void Dispose()
    {
      FWorld.Dispose();
    }

    private T Run<T>(UIACommand aCommand, object aMessage) where T : class
    {
      // Commands sent from here carry the Collect caller.
      return FWorld.Controller.ExecuteInController(new TCommandWithCallerID(aCommand, UIAControl.Collect), aMessage) as T;
    }

    /// <summary>
    /// Fields are looked up one type at a time with DeclaredOnly, walking up through BaseType,
    /// because private fields of a base class are not returned when the derived type is asked.
    /// </summary>
    private static T Field<T>(object aObject, string aName)
    {
      for (Type lType = aObject.GetType(); lType != null; lType = lType.BaseType)
      {
        FieldInfo lField = lType.GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
        if (lField != null)
          return (T)lField.GetValue(aObject);
      }
      // Reached only when no type in the chain declares the name.
      throw new MissingFieldException(aObject.GetType().Name, aName);
    }

    /// <summary>The criteria page listens to every connection made (a static event) for its lifetime, which a test ends.</summary>
    private static void StopListening(object aPage)
    {
      // The event's static backing field holds the invocation list, which is null when nobody
      // listens.
      FieldInfo lEvent = typeof(TConnectionManager).GetField("OnConnected", BindingFlags.Static | BindingFlags.NonPublic);
      Delegate lHandlers = (Delegate)lEvent.GetValue(null);
      // Only handlers whose target is this page are removed, so other listeners stay attached.
      foreach (Delegate lHandler in lHandlers == null ? new Delegate[0] : lHandlers.GetInvocationList())
        if (lHandler.Target == aPage)
          TConnectionManager.OnConnected -= (TConnectionManager.void_ConnectionProfile)lHandler;
    }

    /// <summary>
    /// The search stops at the first type up the chain that declares the name.
    /// </summary>
    private static void Call(object aObject, string aName, params object[] aArgs)
    {
      Type lType = aObject.GetType();
      MethodInfo lMethod = null;
      while (lMethod == null && lType != null)
      {
        lMethod = lType.GetMethod(aName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
        lType = lType.BaseType;
      }
      lMethod.Invoke(aObject, aArgs);
    }

    /// <summary>Answers the next dialog of type T that opens (on the UI thread, from within its modal loop).</summary>
    private static void WhenShown<T>(Action<T> aAnswer) where T : Form
    {
      // A Windows Forms timer ticks on the UI thread, including inside a modal dialog's loop, so
      // it must be set up before the call that opens the dialog and blocks.
      Timer lTimer = new Timer { Interval = 50 };
      lTimer.Tick += (s, e) =>
      {
        // Polls every 50 ms for the first visible form of type T.
        T lForm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        if (lForm != null)
        {
          // The timer is stopped and disposed before the answer, so each call answers one dialog
          // only.
          lTimer.Stop();
          lTimer.Dispose();
          aAnswer(lForm);
        }
      };
      lTimer.Start();
    }

    private string NewSet(string aName)
    {
      return Run<List<Set>>(UIACommand.NewSet, new Set { Name = aName })[0].ID;
    }

    [Fact]
    public void AwrSourceIsChosenOnlyOnceTheLicensingAgreementIsAccepted()
    {
      // The preference must still ask, or no licence dialog would open.
      Assert.True(TParaComm.Instance.AskForOracleLicensingAgreement);
      // Every message the page sends is recorded before it is passed on to the controller.
      List<Set> lSaved = new List<Set>();
      SourcePage lPage = new SourcePage { TheSet = new Set { ID = NewSet("AWR"), State = SetState.SetupSource } };
      lPage.ExecuteInController = (c, m) =>
      {
        lSaved.Add((Set)m);
        return FWorld.Controller.ExecuteInController(new TCommandWithCallerID(c, UIAControl.ChooseSource), m);
      };

      // First try: the licence dialog is cancelled.
      WhenShown<frmLicenseAgreement>(f => f.CancelButton.PerformClick());
      Call(lPage, "btnAWR_Click", lPage, EventArgs.Empty);
      // After cancelling, nothing was sent and the set is still choosing its source.
      Assert.Empty(lSaved);
      Assert.Equal(SetState.SetupSource, lPage.TheSet.State);

      // Accept stays disabled until the licence is confirmed.
      WhenShown<frmLicenseAgreement>(f =>
      {
        // The licence checkbox must be ticked before Accept is enabled.
        Button lAccept = (Button)f.AcceptButton;
        Assert.False(lAccept.Enabled);
        f.Controls.OfType<CheckBox>().Single().Checked = true;
        lAccept.PerformClick();
      });
      Call(lPage, "btnAWR_Click", lPage, EventArgs.Empty);
      // One message only, and it carries the AWR source and the criteria state.
      Assert.Single(lSaved);
      Assert.Equal(CollectSource.AWR, lSaved[0].CollectCriteria.Source);
      Assert.Equal(SetState.SetupCriteria, lSaved[0].State);
    }

    [Fact]
    public void ConnectionChooserListsTheProfilesAndTheChosenOnesDetails()
    {
      // A second profile, stored without its password.
      Assert.Equal(0, TestWorld.Connect("APP@ORCL", "app", false));
      using (ucChooseConnection lChooser = new ucChooseConnection())
      {
        lChooser.GetConnectionInfo();
        DataTable lList = (DataTable)lChooser.lkpConnection.Properties.DataSource;
        // Both stored profiles are listed, APP@ORCL before the main one.
        Assert.Equal(new[] { "APP@ORCL", cProfile }, lList.Rows.Cast<DataRow>().Select(r => (string)r["ProfileString"]).ToArray());

        // EnsureMatch returns the stored spelling for a case-differing name, so "system@orcl"
        // selects SYSTEM@ORCL.
        lChooser.lkpConnection.EditValue = lChooser.EnsureMatch("system@orcl");
        Assert.Equal(cProfile, lChooser.lkpConnection.EditValue);
        Assert.Equal("SYSTEM", lChooser.SelectedConnectionUser);
        Assert.Equal(rcConnection.PowerUser, lChooser.SelectedConnectionMessage);
        // SYSTEM was connected with its password saved, so the chooser reports it saved and gives
        // back "manager".
        Assert.True(lChooser.SelectedConnectionSavePassword);
        Assert.Equal("manager", lChooser.SelectedConnectionPIN);

        lChooser.lkpConnection.EditValue = lChooser.EnsureMatch("APP@ORCL");
        Assert.Equal(rcConnection.LimitedUser, lChooser.SelectedConnectionMessage);
        // APP's password was not saved, so its PIN is empty.
        Assert.Equal(string.Empty, lChooser.SelectedConnectionPIN);
        // A profile a workload names but nobody stored is listed too.
        Assert.Equal("SCOTT@ORCL", lChooser.EnsureMatch("scott@orcl"));
        Assert.Contains("SCOTT@ORCL", ((DataTable)lChooser.lkpConnection.Properties.DataSource).Rows.Cast<DataRow>().Select(r => (string)r["ProfileString"]));
      }
    }

    [Fact]
    public void CollectingWithAModuleFilterGivesExactlyThatModulesStatements()
    {
      CollectCriteria lCriteria = new CollectCriteria { Source = CollectSource.AWR };
      using (ucCriteriaAWR lInput = new ucCriteriaAWR())
      {
        // The input is filled for the test day and the SALES schema, with no module or action yet.
        lInput.Populate(cDay, "SALES", null, null);
        // The private module box is set directly, as a user's choice would be.
        Field<ComboBoxEdit>(lInput, "FModule").EditValue = "OrderEntry";
        // GrabInputValues copies the inputs into the criteria checked below.
        lInput.GrabInputValues(lCriteria);
      }
      Assert.Equal(cDay, lCriteria.Date);
      Assert.Equal("SALES", lCriteria.SQLSchema);
      Assert.Equal("OrderEntry", lCriteria.Module);
      Assert.Null(lCriteria.Action);

      string lID = NewSet("Order entry");
      Set lSet = new Set
      {
        ID = lID, State = SetState.SetupCriteria, ConnectionProfile = cProfile, ParsingSchema = "SALES", SourceConnectionProfile = cProfile,
        SourceParsingSchema = "SALES", CollectCriteria = lCriteria
      };
      Run<object>(UIACommand.ModifyCollectCriteria, lSet);
      Run<object>(UIACommand.StartCollect, lSet);
      // The answer can hold several sets, and only those with statements count.
      List<WorkloadSQL> lSQLs = Run<List<Set>>(UIACommand.LoadSet, new Set { ID = lID, Datatypes = new List<Datatype> { Datatype.SQLs } })
        .Where(s => s.SQLs != null).SelectMany(s => s.SQLs).ToList();

      OracleDb.OracleSession lSession = TConnectionManager.GetSession(cProfile);
      // SNAP_ID comes back as a decimal, so it is unboxed as decimal before the cast to int.
      int[] lSnaps = lSession.GetSnapshots(cDay, cDay.AddDays(1)).Rows.Cast<DataRow>().Select(r => (int)(decimal)r["SNAP_ID"]).ToArray();
      // The expected SQL_IDs are all rows between the day's first and last snapshot for module
      // OrderEntry and schema SALES.
      HashSet<string> lExpected = new HashSet<string>(lSession.GetSnapshotSqlStats(lSnaps.Min(), lSnaps.Max()).Rows.Cast<DataRow>()
        .Where(r => (string)r["MODULE"] == "OrderEntry" && (string)r["PARSING_SCHEMA_NAME"] == "SALES").Select(r => (string)r["SQL_ID"]));
      Assert.NotEmpty(lExpected);
      // Both sides are sorted before comparing; the expected side is a set, so a statement
      // collected twice fails the test.
      Assert.Equal(lExpected.OrderBy(x => x), lSQLs.Select(s => (string)s.SQLKeyList["SQL_ID"]).OrderBy(x => x));
    }

    [Fact]
    public void DayChartKeepsTheChosenSnapshotsWhileItReloadsTheSameDay()
    {
      // Each call builds fresh objects, so a selection can only come back from the chart itself.
      // There are six four-hour snapshots with IDs "1" to "6" and Blocks values 10 to 60.
      Func<List<SnapshotStat>> lDay = () => Enumerable.Range(1, 6).Select(i => new SnapshotStat
      {
        ID = i.ToString(), StartTime = cDay.AddHours(4 * (i - 1)), EndTime = cDay.AddHours(4 * i), Values = { { CriteriaGraphData.Blocks, i * 10 } }
      }).ToList();
      using (ucWorkloadChartTimeslot lChart = new ucWorkloadChartTimeslot())
      {
        lChart.SetDate(cDay);
        List<SnapshotStat> lSaved = lDay();
        // Snapshot "3", hours 8 to 12 of the day, is chosen.
        lSaved[2].Selected = true;
        lChart.SetDataFromCriteria(lSaved, null);
        Assert.True(lChart.HasSelectedData());

        // A filter changed: the chart empties, then the same day's snapshots come back unchosen.
        lChart.ClearChart(ChartDataMatchType.DifferentAll, true);
        Assert.False(lChart.HasSelectedData());
        lChart.PopulateWorkloadChart(ChartDataType.FilteredView, lDay(), "Workload on");
        // The new, unchosen objects come back with "3" chosen again, because the day is unchanged.
        Assert.Equal(new[] { "3" }, lChart.GetData().Where(s => s.Selected).Select(s => s.ID).ToArray());

        // Another day forgets them.
        lChart.SetDate(cDay.AddDays(1));
        lChart.PopulateWorkloadChart(ChartDataType.FilteredView, lDay(), "Workload on");
        Assert.False(lChart.HasSelectedData());
      }
    }

    [Fact]
    public void TheFirstClickOnTheSchemaChartAfterTheConnectDialogPicksTheSchema()
    {
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          // Home > New SQL Workload > SQL Area, Connect... (pressed and let go) > SYSTEM/manager/ORCL > Connect.
          ucRecentBrowser lHome = TestWorld.Find<ucRecentBrowser>(lWindow, r => true);
          // The label with the first head button's text is clicked, which starts a new workload.
          TestWorld.Click(TestWorld.Find<Label>(lHome, l => l.Text == lHome.HeadButtons[0].Text));
          // Pump keeps processing messages until the SQL Area button is visible.
          TestWorld.Pump(() => TestWorld.Find<Control>(lWindow, c => c.Name == "btnSQLArea" && c.Visible) != null);
          TestWorld.Click(TestWorld.Find<Control>(lWindow, c => c.Name == "btnSQLArea"));
          ucUIACriteriaInputMidUI lPage = null;
          TestWorld.Pump(() => (lPage = TestWorld.Find<ucUIACriteriaInputMidUI>(lWindow, c => c.Visible)) != null);
          // The connect dialog is answered before Connect... is pressed, because that press blocks
          // in the dialog.
          TestWorld.WhenShown(f => f.GetType().Name == "frmConnect", f =>
          {
            TextBox[] lEdits = TestWorld.FindAll<TextBox>(f, t => true).ToArray();
            lEdits[0].Text = "SYSTEM";
            lEdits[1].Text = "manager";
            TestWorld.Find<ComboBox>(f, c => true).Text = "ORCL";
            ((Button)f.AcceptButton).PerformClick();
          });
          PressAndLetGo(TestWorld.Find<Button>(lPage, b => b.Text == "Connect..."), new System.Drawing.Point(10, 10));
          Control lChart = TestWorld.Find<ucWorkloadChartItem>(lPage, c => true).Controls[0];
          FieldInfo lData = lChart.GetType().GetField("Data");
          // Settle waits until the chart's public Data field has been filled.
          FWorld.Settle(() => lData.GetValue(lChart) != null);

          // One click on SALES's bars (their group's middle) picks SALES.
          List<SnapshotStat> lShown = (List<SnapshotStat>)lData.GetValue(lChart);
          int lSales = lShown.FindIndex(s => s.ID == "SALES");
          // Bars fill the width minus 8 pixels on each side, one group per schema; the click lands
          // at a group's middle. With width 416, four schemas and SALES at index 1, x is 8 + 3 ×
          // 400 / 8 = 158.
          PressAndLetGo(lChart, new System.Drawing.Point(8 + (2 * lSales + 1) * (lChart.ClientSize.Width - 16) / (2 * lShown.Count), lChart.ClientSize.Height / 2));
          FWorld.Settle();
          Assert.Equal("SALES", TestWorld.Find<ucCriteriaSGA>(lPage, c => true).Schema);
        }
      });
    }

    /// <summary>The left button pressed and let go at aAt, as the message loop hands them to aControl.</summary>
    private static void PressAndLetGo(Control aControl, System.Drawing.Point aAt)
    {
      // WndProc is protected, so it is called by reflection; the messages go through the control's
      // own handling with no real mouse.
      MethodInfo lWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
      // Two messages in order, with wParam 1 on the first only; lParam packs Y in the high 16 bits
      // and X in the low, so (10, 10) gives 0x000A000A.
      foreach (int lMsg in new[] { 0x0201, 0x0202 })
        lWndProc.Invoke(aControl, new object[] { Message.Create(aControl.Handle, lMsg, (IntPtr)(lMsg == 0x0201 ? 1 : 0), (IntPtr)(aAt.Y << 16 | aAt.X)) });
    }

    [Fact]
    public void TheScanDialogShowsTheStartOfTheFocusedStatement()
    {
      // Twenty-five columns make the statement long, so the horizontal scroll matters for the
      // check below.
      string lQuery = "SELECT " + string.Join(", ", Enumerable.Range(1, 25).Select(i => "c.column_" + i)) + " FROM sales.customers c";
      string lCode = "class Dao {\n  void find() {\n    run(\"" + lQuery + "\");\n  }\n}\n";
      TestWorld.InUI(() =>
      {
        using (Form lForm = new Form { Size = new System.Drawing.Size(800, 600) })
        {
          ucUIAScanMidUI lPage = new ucUIAScanMidUI { Dock = DockStyle.Fill };
          lForm.Controls.Add(lPage);
          lForm.Show();
          lPage.ucScanUI1.sqlTextEditorCtrl1.SQLText = lCode;
          // The scan's statement comes in, and the grid focuses its row.
          Field<List<ScannedSQL>>(lPage, "scannedSQLs").Add(new ScannedSQL { ID = "1", Line = 3, Column = 10, SQLText = lQuery, Selected = true });
          // Refreshing the grid focuses the selected row, which selects its statement in the
          // editor.
          lPage.ucScanUI1.gridControl1.RefreshDataSource();
          TextBox lBox = lPage.ucScanUI1.sqlTextEditorCtrl1.syeSQLText;
          // The editor selects exactly the statement text.
          Assert.Equal(lQuery, lBox.SelectedText);
          // The selection's start lies in the left half of the box, so its beginning is in view.
          Assert.InRange(lBox.GetPositionFromCharIndex(lBox.SelectionStart).X, 0, lBox.ClientSize.Width / 2);
        }
      });
    }

    [Fact]
    public void AnEmptyWorkloadNameIsRefusedWithItsMessage()
    {
      CriteriaPage lPage = new CriteriaPage { TheSet = new Set { ID = NewSet("Named"), Name = "Named", State = SetState.SetupCriteria } };
      // The page joined the static connection event when it was built; leaving it there would keep
      // the page listening after the test.
      StopListening(lPage);
      List<UIACommand> lSent = new List<UIACommand>();
      // Records each command and sends nothing to the controller.
      lPage.ExecuteInController = (c, m) => { lSent.Add((UIACommand)c); return null; };
      TextEdit lName = Field<TextEdit>(lPage, "textEditWorkloadName");
      // A name of spaces only counts as empty.
      lName.Text = "   ";

      DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs lInvalid = new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs("", lName.Text);
      // The InvalidValue handler puts the empty-name message into the event's error text.
      Call(lPage, "textEditWorkloadName_InvalidValue", lName, lInvalid);
      Assert.Equal(rcUIA.TheWorkloadNameCanNotBeEmptyString, lInvalid.ErrorText);
      // Validating puts the last good name back and never sends ModifySetName.
      Call(lPage, "textEditWorkloadName_Validating", lName, new System.ComponentModel.CancelEventArgs());
      Assert.Equal("Named", lName.Text);
      Assert.DoesNotContain(UIACommand.ModifySetName, lSent);
    }

    [Fact]
    public void SecondConnectionDialogRefusesAConnectionThatCannotRecommendIndexes()
    {
      // APP is connected with its password saved, so the dialog can check its rights.
      Assert.Equal(0, TestWorld.Connect("APP@ORCL", "app", true));
      using (frmSecondConnectionSchema lForm = new frmSecondConnectionSchema("APP@ORCL", "", true, true))
      {
        lForm.Show();
        // DoEvents lets the shown form finish loading before the click.
        Application.DoEvents();
        Call(lForm, "btnOk_Click", lForm, EventArgs.Empty);
        // Refused: the dialog stays open with no result and explains that the connection cannot
        // recommend indexes.
        Assert.Equal(DialogResult.None, lForm.DialogResult);
        Assert.Contains(rcConnection.RecommendIndexes, Field<Control>(lForm, "lblConnectionMessageContent").Text);

        // The main profile is accepted, and OK closes the dialog with that profile kept.
        lForm.ConnectionProfile = cProfile;
        Call(lForm, "btnOk_Click", lForm, EventArgs.Empty);
        Assert.Equal(DialogResult.OK, lForm.DialogResult);
        Assert.Equal(cProfile, lForm.ConnectionProfile);
      }
    }

    [Fact]
    public void StatementDetailShowsItsTextPlanAndInformation()
    {
      string lID = NewSet("Detail");
      Set lSet = new Set
      {
        ID = lID, State = SetState.SetupCriteria, ConnectionProfile = cProfile, ParsingSchema = "SALES", SourceConnectionProfile = cProfile,
        SourceParsingSchema = "SALES", CollectCriteria = new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "SALES", Module = "OrderEntry" }
      };
      Run<object>(UIACommand.ModifyCollectCriteria, lSet);
      Run<object>(UIACommand.StartCollect, lSet);
      // Details are asked for the statement with ID "0" of the new workload.
      Set lAsk = new Set { ID = lID, SQLs = new WorkloadSQLs() };
      lAsk.SQLs.Add(new WorkloadSQL("0"));
      WorkloadSQL lSQL = Run<List<Set>>(UIACommand.GetSQLDetails, lAsk)[0].SQLs[0];

      using (SQLTextEditorCtrl lEditor = new SQLTextEditorCtrl())
      using (ucExplainPlan lPlan = new ucExplainPlan())
      using (ucHtmlSQLInfo lInfo = new ucHtmlSQLInfo { ForSQLWorkload = true })
      {
        lEditor.SQLText = lSQL.SQLText;
        // Compared after trimming, since the editor may add or drop surrounding whitespace.
        Assert.Equal(lSQL.SQLText.Trim(), lEditor.syeSQLText.Text.Trim());
        // Setting the text from code does not mark the editor as modified.
        Assert.False(lEditor.Modified);

        lPlan.Xml = lSQL.ParsedExplainPlan;
        lPlan.ActualDBMSXPlan = lSQL.ParsedDBMSXPlan;
        ListView lSteps = Field<ListView>(lPlan, "FSteps");
        // The plan XML's ROW elements give the expected step count, which must be at least one.
        int lRows = System.Xml.Linq.XElement.Parse(lSQL.ParsedExplainPlan).Descendants("ROW").Count();
        Assert.True(lRows > 0);
        Assert.Equal(lRows, lSteps.Items.Count);
        // The first step is the statement's own row.
        Assert.StartsWith("SELECT STATEMENT", lSteps.Items[0].Text);
        // The DBMS_XPLAN text shows its predicate section.
        Assert.Contains("Predicate Information", Field<TextBox>(lPlan, "FText").Text);

        // The statement's classification must appear in the generated view.
        lInfo.UpdateAndGenerateHtml(HTMLFilePrefix.UIA, HTMLInfo.SQLInfoToXMLs(HTMLFilePrefix.UIA, 0, lSQL.Classification, lSQL.Conversions, lSQL.SQLTextBeforeConversion, null));
        Assert.Contains(lSQL.Classification, Field<RichTextBox>(lInfo, "FView").Text);
      }
    }
  }
}
