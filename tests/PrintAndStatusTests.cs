using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.Preferences;
using Xunit;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// Printing and exporting a result, its index script, the report's options, the usage log and the status bar, in the
  /// main window as the program builds it, on workloads of the sample database's OrderEntry statements searched by the
  /// engine stand-in. The test machine has no printer installed.
  /// </summary>
  [Collection("Controller")]
  public class PrintAndStatusTests : IDisposable
  {
    private readonly TestWorld FWorld = new TestWorld("print-status-tests", true);

    public void Dispose()
    {
      FWorld.Dispose();
    }

    /// <summary>A workload named aName, collected, then searched on the connection aProfile (one not connected fails the search).</summary>
    private void Searched(string aName, string aProfile)
    {
      FWorld.Run(UIACommand.StartIndex, new Set { ID = FWorld.CollectOrderEntry(aName), ConnectionProfile = aProfile, ParsingSchema = "SALES" });
    }

    /// <summary>
    /// aUse in the main window on a UI thread; the window goes once the controller has no dispatched command left, so
    /// that none is left delivering to it.
    /// </summary>
    private void InWindow(Action<Form> aUse)
    {
      MethodInfo lAll = typeof(TWinBaseController).GetMethod("AllDispatchers", BindingFlags.Instance | BindingFlags.NonPublic);
      TestWorld.InUI(() =>
      {
        using (Form lWindow = FWorld.ShowMainWindow())
        {
          aUse(lWindow);
          TestWorld.Pump(() => ((System.Collections.ICollection)lAll.Invoke(FWorld.Controller, null)).Count == 0);
        }
      });
    }

    /// <summary>Opens the workload from Home's list and waits for its search page.</summary>
    private static void Open(Form aWindow, string aName)
    {
      TestWorld.Pump(() => TestWorld.Find<Label>(aWindow, l => l.Name == "name" && l.Text == aName && l.Visible) != null);
      TestWorld.Click(TestWorld.Find<Label>(aWindow, l => l.Name == "name" && l.Text == aName));
      TestWorld.Pump(() => Shown<ucUIAAdvise>(aWindow));
    }

    private static bool Shown<T>(Form aWindow) where T : Control
    {
      return TestWorld.Find<T>(aWindow, p => p.Visible) != null;
    }

    private static ucThirdPageTabControl Header(Form aWindow)
    {
      return TestWorld.Find<ucThirdPageTabControl>(aWindow, t => true);
    }

    /// <summary>The search's result, from its search page: the Result tab's summary.</summary>
    private static void Result(Form aWindow)
    {
      Open(aWindow, "Done");
      Header(aWindow).SelectedTabPage = Header(aWindow).PageThird;
      TestWorld.Pump(() => Shown<ucUIAGenDetailSummaryMidUI>(aWindow));
    }

    /// <summary>The summary's View Report.</summary>
    private static void Report(Form aWindow)
    {
      TestWorld.Pump(() => Shown<ucUIAGenDetailSummaryMidUI>(aWindow));
      Click(aWindow, "hypReport");
      TestWorld.Pump(() => Shown<ucPrintControl>(aWindow));
    }

    /// <summary>The summary's Index Script.</summary>
    private static void Script(Form aWindow)
    {
      TestWorld.Pump(() => TestWorld.Find<Button>(aWindow, b => b.Name == "btnIndexScript" && b.Visible && b.Enabled) != null);
      Click(aWindow, "btnIndexScript");
      TestWorld.Pump(() => Shown<ucUIAGenIndexScriptMidUI>(aWindow));
    }

    /// <summary>The CREATE INDEX lines of the index script on screen.</summary>
    private static List<string> Creates(Form aWindow)
    {
      string lScript = TestWorld.Find<TextBox>(TestWorld.Find<ucUIAGenIndexScriptMidUI>(aWindow, p => p.Visible), t => true).Text;
      return lScript.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("CREATE ")).ToList();
    }

    private static void Click(Form aWindow, string aName)
    {
      TestWorld.Click(TestWorld.Find<Control>(aWindow, c => c.Name == aName && c.Visible));
    }

    private static void Press(Form aWindow, string aText)
    {
      TestWorld.FindAll<ToolStrip>(aWindow, s => s.Visible).SelectMany(s => s.Items.Cast<ToolStripItem>()).Concat(
        TestWorld.FindAll<MenuStrip>(aWindow, s => true).SelectMany(s => s.Items.OfType<ToolStripMenuItem>()).SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()))
        .First(i => i.Text == aText).PerformClick();
    }

    /// <summary>The texts the status bar shows.</summary>
    private static List<string> Status(Form aWindow)
    {
      return TestWorld.Find<StatusStrip>(aWindow, s => true).Items.OfType<ToolStripStatusLabel>().Where(l => l.Available && l.Text.Length > 0).Select(l => l.Text).ToList();
    }

    /// <summary>
    /// The next (Mono) dialog titled aTitle is answered with its button aButton, its combo box aText given first, from
    /// the Personal folder: the dialog refuses to save from the folder it last showed once that is gone.
    /// </summary>
    private static void AnswerDialog(string aTitle, string aButton, string aText = null)
    {
      TestWorld.WhenShown(f => f.Text == aTitle, f =>
      {
        if (aText != null)
        {
          TestWorld.Click(TestWorld.Find<Control>(f, c => c.Text == "Personal"));
          TestWorld.FindAll<ComboBox>(f, c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Last().Text = aText;
        }
        TestWorld.Find<Button>(f, b => b.Text == aButton).PerformClick();
      });
    }

    [Fact]
    public void PrintingWithoutAPrinterAndExportingToAMissingFolderSayWhatWentWrong()
    {
      Searched("Done", TestWorld.Profile);
      List<string> lScript = new List<string>(), lPrint = new List<string>(), lExport = new List<string>();
      string lMissing = Path.Combine(FWorld.Folder, "missing", "report.txt");
      InWindow(lWindow =>
      {
        Result(lWindow);
        Script(lWindow);
        AnswerDialog("Print", "OK");
        TestWorld.AnswerMessage(DialogResult.OK, lScript);
        Click(lWindow, "btnPrintScript");
        Assert.NotEmpty(lScript);

        TestWorld.Find<ucBreadCrumb>(lWindow, b => b.Visible).GoToPreviousHistoryAction();
        Report(lWindow);
        AnswerDialog("Print", "OK");
        TestWorld.AnswerMessage(DialogResult.OK, lPrint);
        Press(lWindow, "Print...");
        Assert.NotEmpty(lPrint);
        AnswerDialog("Save As", "Save", lMissing);
        TestWorld.AnswerMessage(DialogResult.OK, lExport);
        Press(lWindow, "Export to text...");
        Assert.Contains(lExport, t => t.Contains(lMissing));
      });
    }

    [Fact]
    public void AWorkloadReopenedOnItsIndexScriptShowsItsScript()
    {
      Searched("Done", TestWorld.Profile);
      InWindow(lWindow =>
      {
        Result(lWindow);
        Script(lWindow);
        List<string> lCreates = Creates(lWindow);
        Assert.NotEmpty(lCreates);

        // Closed from Home's Opened list and opened again from its Recent list, its Result tab is on the index script it
        // was left on.
        TestWorld.Click(TestWorld.Find<LinkLabel>(lWindow, l => l.Text == "Home" && l.Visible));
        FWorld.Settle();
        TestWorld.Click(TestWorld.Find<Label>(TestWorld.Find<ucViewSession>(lWindow, v => true), l => l.Text == "\u00D7"));
        FWorld.Settle();
        Open(lWindow, "Done");
        Header(lWindow).SelectedTabPage = Header(lWindow).PageThird;
        TestWorld.Pump(() => Shown<ucUIAGenIndexScriptMidUI>(lWindow));
        FWorld.Settle();
        Assert.Equal(lCreates, Creates(lWindow));
      });
    }

    [Fact]
    public void KeysInAnOpenListOfTheIndexScriptMoveInTheListAndChangeOnlyItsCell()
    {
      Searched("Done", TestWorld.Profile);
      InWindow(lWindow =>
      {
        Result(lWindow);
        Script(lWindow);
        DataGridView lGrid = TestWorld.Find<DataGridView>(lWindow, g => g.Visible);
        List<object> lTablespaces = lGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value).ToList();
        // A click on the first row's tablespace: the grid has the keyboard and edits the cell, whose list opens.
        lGrid.Focus();
        lGrid.CurrentCell = lGrid.Rows[0].Cells[4];
        ComboBox lList = (ComboBox)lGrid.EditingControl;
        lList.DroppedDown = true;
        int lAt = lList.SelectedIndex;
        for (int i = 0; i < 4; i++)
          TestWorld.Key(lWindow, Keys.Down);
        Assert.True(lList.DroppedDown);
        Assert.Equal(lList.Items[Math.Min(lAt + 4, lList.Items.Count - 1)], lGrid.Rows[0].Cells[4].Value);
        Assert.Equal(lTablespaces.Skip(1), lGrid.Rows.Cast<DataGridViewRow>().Skip(1).Select(r => r.Cells[4].Value));
        Assert.EndsWith(" TABLESPACE " + lGrid.Rows[0].Cells[4].Value + ";", Creates(lWindow)[0]);
      });
    }

    [Fact]
    public void TheReportOptionsShowTheSectionsChosenInThePreferences()
    {
      Searched("Done", TestWorld.Profile);
      InWindow(lWindow =>
      {
        Result(lWindow);
        Report(lWindow);
        CheckBox lScript = TestWorld.Find<CheckBox>(lWindow, c => c.Text == "Index script");
        Assert.False(lScript.Checked);

        TestWorld.WhenShown(f => f is frmPreferences, f =>
        {
          TestWorld.Find<CheckBox>(f, c => c.Text == "Index scripts").Checked = true;
          TestWorld.Find<Button>(f, b => b.Text == "OK").PerformClick();
        });
        Press(lWindow, "&Preferences...");
        TestWorld.Find<ucBreadCrumb>(lWindow, b => b.Visible).GoToPreviousHistoryAction();
        Report(lWindow);
        Assert.True(lScript.Checked);
      });
    }

    [Fact]
    public void UsageIsLoggedInTheSettingsFolder()
    {
      InWindow(lWindow =>
      {
        Press(lWindow, "&New SQL Workload");
        TestWorld.Pump(() => Shown<ucUIAChooseSource>(lWindow));
        Click(lWindow, "btnSQLArea");
      });
      Assert.Contains("\tOptimizeIndexes ChooseSource SQLArea", File.ReadAllText(Path.Combine(TParaBase.SettingsFolder, "UsageStatistics.log")));
    }

    [Fact]
    public void TheStatusBarShowsTheMessageOfTheWorkloadOnScreenAndCloseAllGoesHome()
    {
      Searched("Done", TestWorld.Profile);
      Searched("Failed", "HR@ORCL");
      string lError = rcUIA.ErrorEncounteredWhileInitializingTable;
      InWindow(lWindow =>
      {
        Open(lWindow, "Failed");
        Assert.Single(Status(lWindow), t => t.StartsWith(lError));
        Click(lWindow, "hypViewSQL");
        TestWorld.Pump(() => Shown<ucUIACollect>(lWindow));
        Assert.Single(Status(lWindow), t => t.StartsWith(lError));

        TestWorld.Click(TestWorld.Find<Label>(Header(lWindow), l => l.Text == "Home"));
        TestWorld.Pump(() => Shown<ucUIAHomeMidUI>(lWindow));
        Assert.DoesNotContain(Status(lWindow), t => t.StartsWith(lError));

        // A finished search rests paused; its page offers Start.
        Open(lWindow, "Done");
        Assert.DoesNotContain(Status(lWindow), t => t.StartsWith(lError) || t == rcUIA.ImprovementSearchPaused);

        Press(lWindow, "&Close All SQL Workloads");
        Assert.True(Shown<ucUIAHomeMidUI>(lWindow));
        Assert.False(Header(lWindow).Visible);
        Assert.False(Shown<ucUIAAdvise>(lWindow));
      });
    }
  }
}
