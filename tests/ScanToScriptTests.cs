/*
 * Drives one workload from a scanned statement to its index script in the main window. It creates
 * a set with a manual source and one scanned statement, opens it, and types a new References value
 * through the DevExpress grid's spin editor. It then opens the Process tab through Configure
 * Search Process and reads the three stop-condition texts and their value colours. Finally it
 * starts the search and picks another schema on the index script grid. Values read on the UI
 * thread are kept in locals and asserted after the window closes, together with the statements
 * reloaded through LoadSet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common.TabComponent;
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
  /// The controls the user types into and reads on the way from scanned SQL to its index script, in the main window as
  /// the program builds it, on the sample database through the engine stand-in.
  /// </summary>
  [Collection("Controller")]
  public class ScanToScriptTests : IDisposable
  {
    /// <summary>
    /// These flags let reflection find Control's protected OnMouseDown.
    /// </summary>
    private const BindingFlags cAny = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    private readonly TestWorld FWorld = new TestWorld("scan-to-script-tests", true);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    private static T Shown<T>(Control aParent, Func<T, bool> aWhich = null) where T : Control
    {
      // With no aWhich, the first visible T is returned.
      return TestWorld.Find<T>(aParent, c => c.Visible && (aWhich == null || aWhich(c)));
    }

    /// <summary>The user's left click at aPoint of aControl.</summary>
    private static void MouseDown(Control aControl, Point aPoint)
    {
      // Invoking OnMouseDown directly makes the grid handle a one-click left press at aPoint
      // without real mouse input.
      typeof(Control).GetMethod("OnMouseDown", cAny).Invoke(aControl, new object[] { new MouseEventArgs(MouseButtons.Left, 1, aPoint.X, aPoint.Y, 0) });
    }

    [Fact]
    public void AScannedStatementsTypedReferencesReachTheWorkloadItsStopConditionsReadWholeAndAPickedSchemaReachesTheScript()
    {
      // A workload being set up from scanned code: one statement, found once.
      string lID = ((List<Set>)FWorld.Run(UIACommand.NewSet, new Set { Name = "Scanned" }))[0].ID;
      Set lCriteria = new Set
      {
        ID = lID, State = SetState.SetupCriteria, ConnectionProfile = TestWorld.Profile, ParsingSchema = "SALES", SourceConnectionProfile = TestWorld.Profile,
        SourceParsingSchema = "SALES", CollectCriteria = new CollectCriteria { Source = CollectSource.Manual, ScannedSQLs = new ScannedSQLs() }
      };
      lCriteria.CollectCriteria.ScannedSQLs.Add(new ScannedSQL { ID = "0", Selected = true, REF = 1, Line = 1, Source = "orders.sql", SQLText = "SELECT * FROM sales.orders WHERE customer_id = :1" });
      FWorld.Run(UIACommand.ModifyCollectCriteria, lCriteria);
      // These are filled on the UI thread and asserted afterwards.
      List<string> lStopTexts = new List<string>();
      List<Color> lValueColours = new List<Color>();
      List<string> lSchemas = null;
      string lScript = null, lPicked = null, lIndexName = null;
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          TestWorld.Click(Shown<Label>(lWindow, l => l.Name == "name" && l.Text == "Scanned"));
          ucUIAManualInputMidUI lManual = null;
          // This waits until the manual input page is visible and its scanned statements have
          // loaded.
          TestWorld.Pump(() => (lManual = Shown<ucUIAManualInputMidUI>(lWindow)) != null && lManual.ScannedSQLs.Any());
          FWorld.Settle();

          // The user clicks the statement's References and types 25.
          GridControl lGrid = TestWorld.Find<ucManualInputUI>(lManual, c => true).ScannedSQLGridControl;
          GridView lView = (GridView)lGrid.MainView;
          // The grid is probed every 4 pixels until a point hits row 0's REF cell; on a 400 by 200
          // grid that is up to 100 by 50 points. First throws if no point hits.
          Point lCell = Enumerable.Range(0, lGrid.Width / 4).SelectMany(x => Enumerable.Range(0, lGrid.Height / 4).Select(y => new Point(x * 4, y * 4)))
            .First(p => { GridHitInfo h = lView.CalcHitInfo(p); return h.InRowCell && h.RowHandle == 0 && h.Column.FieldName == "REF"; });
          MouseDown(lGrid, lCell);
          // The click opens a spin editor inside the grid, and its inner NumericUpDown takes the
          // typed text.
          Control lSpin = Shown<DevExpress.XtraEditors.SpinEdit>(lGrid);
          TestWorld.Find<NumericUpDown>(lSpin, c => true).Text = "25";
          // Return commits the value to the scanned statement.
          TestWorld.Press(lSpin, Keys.Return);
          Assert.Equal(25, lManual.ScannedSQLs.Single().REF);

          // Configure Search Process collects the workload and shows the Process tab's stop conditions.
          TestWorld.WhenShown(f => f is frmSecondConnectionSchema, f => TestWorld.Click(TestWorld.Find<Control>(f, c => c.Name == "btnOk")));
          TestWorld.Click(Shown<Control>(lWindow, c => c.Text == rcUIA.ConfigureSearchProcess));
          ucUIAAdvise lProcess = null;
          TestWorld.Pump(() => (lProcess = Shown<ucUIAAdvise>(lWindow)) != null);
          FWorld.Settle();
          foreach (string lBox in new[] { "chkRchEdtPercent", "chkRchEdtStagnantDuration", "chkRchEdtTotalDuration" })
          {
            RichTextBox lText = TestWorld.Find<ucCheckRichEdit>(lProcess, c => c.Name == lBox).RichEdit;
            lStopTexts.Add(lText.Text);
            // The first "0" of each text is selected to read the colour of its value.
            lText.Select(lText.Text.IndexOf('0'), 1);
            lValueColours.Add(lText.SelectionColor);
          }

          // The search's result, and its index script: the user picks another schema for the first index.
          TestWorld.Click(Shown<Control>(lProcess, c => c.Name == "btnStart"));
          // This waits until the controller has answered StartIndex with Return.
          TestWorld.Pump(() => FWorld.Answered(UIACommand.StartIndex, ReturnType.Return));
          ucThirdPageTabControl lHeader = TestWorld.Find<ucThirdPageTabControl>(lWindow, t => true);
          lHeader.SelectedTabPage = lHeader.PageThird;
          TestWorld.Pump(() => Shown<Button>(lWindow, b => b.Name == "btnIndexScript" && b.Enabled) != null);
          TestWorld.Click(Shown<Button>(lWindow, b => b.Name == "btnIndexScript"));
          ucUIAGenIndexScriptMidUI lScriptPage = null;
          TestWorld.Pump(() => (lScriptPage = Shown<ucUIAGenIndexScriptMidUI>(lWindow)) != null);
          DataGridView lIndexes = TestWorld.Find<DataGridView>(lScriptPage, c => true);
          TestWorld.Pump(() => lIndexes.Rows.Count > 0);
          // Cell 2 of each row is the schema list and cell 3 the index name.
          DataGridViewComboBoxCell lSchema = (DataGridViewComboBoxCell)lIndexes.Rows[0].Cells[2];
          lSchemas = lSchema.Items.Cast<string>().ToList();
          lIndexName = (string)lIndexes.Rows[0].Cells[3].Value;
          lIndexes.CurrentCell = lSchema;
          lIndexes.BeginEdit(true);
          ComboBox lList = (ComboBox)lIndexes.EditingControl;
          // Any schema other than the current one is picked.
          lPicked = lSchemas.First(s => s != (string)lSchema.Value);
          lList.SelectedItem = lPicked;
          // The script is read right after the pick, to show that it changed at once.
          lScript = TestWorld.Find<TextBox>(lScriptPage, c => true).Text;
          FWorld.Settle();
        }
      });

      // The typed number is the statement's executions in the workload.
      WorkloadSQLs lSQLs = new WorkloadSQLs();
      foreach (Set lPart in (List<Set>)FWorld.Run(UIACommand.LoadSet, new Set { ID = lID, Datatypes = new List<Datatype> { Datatype.SQLs } }))
        if (lPart.SQLs != null)
          lSQLs.StoreByUIAction(lPart.SQLs);
      // The REF typed as 25 comes back as the statement's total executions.
      Assert.Equal(25, lSQLs.Cast<WorkloadSQL>().Single().NumOfExecutionTotal);
      // The stop conditions read as their texts say, their values links, without a stray letter.
      Assert.StartsWith("When ", lStopTexts[0]);
      Assert.StartsWith("When no further Improvement found in ", lStopTexts[1]);
      Assert.StartsWith("after searching for ", lStopTexts[2]);
      // Colours are compared by ToArgb, so a named and an unnamed colour with the same value count
      // as equal.
      Assert.All(lValueColours, c => Assert.Equal(Color.Blue.ToArgb(), c.ToArgb()));
      // Each schema is listed once, and the picked one is in the script at once.
      Assert.Equal(lSchemas.Distinct().Count(), lSchemas.Count);
      Assert.Contains("INDEX " + lPicked + "." + lIndexName + " ON ", lScript);
    }
  }
}
