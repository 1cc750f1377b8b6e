/*
 * Builds one searched workload in the constructor by sending the controller commands in order: a
 * new set, its collect criteria, a collect, its advise criteria and an index search. It then loads
 * that set and the latest generation's indexes and statements, and asserts both lists are
 * non-empty. The tests drive the index script page, the workload report and the breadcrumb
 * directly rather than through the main window. Small subclasses give those pages the test's set
 * as their current set. xUnit makes a fresh instance, and so a fresh TestWorld, for each test and
 * disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Xunit;
using CollectCriteria = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria;
using Set = Quest.Tuning.Oracle.UIA.Set;

namespace OptimizeIndexes.Tests
{
  /// <summary>
  /// The Result tab's index script and the report, on a result the engine stand-in found for statements of the
  /// sample database (stubs/OracleDb/sample/ORCL.xml).
  /// </summary>
  [Collection("Controller")]
  public class ResultTests : IDisposable
  {
    /// <summary>
    /// The same profile serves as both the source and the target connection of every command below.
    /// </summary>
    private const string cProfile = "SYSTEM@ORCL";
    /// <summary>
    /// These are the nine report-section preferences. The report test sets each one to "T" first,
    /// so the report starts with every section present and every box of the print control ticked.
    /// </summary>
    private static readonly TParaBase.ParameterKey[] FSections =
    {
      TParaBase.ParameterKey.UIAWorkloadReport_ShowWorkloadSummary, TParaBase.ParameterKey.UIAWorkloadReport_ShowRecommendedIndexes,
      TParaBase.ParameterKey.UIAWorkloadReport_ShowIndexScripts, TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQL,
      TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_Stat, TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats,
      TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_SQLText, TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans,
      TParaBase.ParameterKey.UIAWorkloadReport_ShowWorkloadInformation
    };
    /// <summary>
    /// Each test instance gets its own TestWorld, which Dispose releases.
    /// </summary>
    private readonly TestWorld FWorld = new TestWorld("result-tests", true);
    /// <summary>
    /// This is the set as LoadSetList returns it, with its collect criteria and generations merged
    /// in from LoadSet.
    /// </summary>
    private readonly Set FSet;
    /// <summary>
    /// This is the latest generation, whose Indexes and SQLs are filled from LoadGenSummary.
    /// </summary>
    private readonly Gen FGen;

    /// <summary>A page whose current set is the test's.</summary>
    private class ScriptPage : ucUIAGenIndexScriptMidUI
    {
      /// <summary>
      /// CurrentSet returns whatever is assigned here; the tests always assign FSet.
      /// </summary>
      public Set TheSet;
      protected override Set CurrentSet { get { return TheSet; } }
    }

    /// <summary>
    /// Like ScriptPage, but for the workload report, which ReportText hands to the report as its
    /// page.
    /// </summary>
    private class ReportPage : ucUIAWorkloadReport
    {
      public Set TheSet;
      protected override Set CurrentSet { get { return TheSet; } }
    }

    /// <summary>
    /// The commands run in this order because each one works on what the previous one stored:
    /// criteria before collecting, collected statements before advising, and advise criteria before
    /// the search.
    /// </summary>
    public ResultTests()
    {
      // A workload of the OrderEntry statements, searched for indexes, and the summary of its result.
      string lID = Run<List<Set>>(UIACommand.NewSet, new Set { Name = "Order entry" })[0].ID;
      // SQL is collected from the SQL area, limited to schema SALES and module OrderEntry, and
      // parsed as SALES.
      Set lCriteria = new Set
      {
        ID = lID, State = SetState.SetupCriteria, ConnectionProfile = cProfile, ParsingSchema = "SALES", SourceConnectionProfile = cProfile,
        SourceParsingSchema = "SALES", CollectCriteria = new CollectCriteria { Source = CollectSource.SQLArea, SQLSchema = "SALES", Module = "OrderEntry" }
      };
      Run<object>(UIACommand.ModifyCollectCriteria, lCriteria);
      // StartCollect gets the same criteria object that was just stored.
      Run<object>(UIACommand.StartCollect, lCriteria);
      // Datatypes names the two fields this message carries, Goal and StopCondition.
      Run<object>(UIACommand.ModifyAdviseCriteria, new Set
      {
        ID = lID, Goal = Goal.Cost, StopCondition = new StopCondition { Enable = true }, Datatypes = new List<Datatype> { Datatype.Goal, Datatype.StopCondition }
      });
      Run<object>(UIACommand.StartIndex, new Set { ID = lID, ConnectionProfile = cProfile, ParsingSchema = "SALES" });
      // The reply is cast with as, so a reply of another type becomes null. Single then throws
      // unless exactly one listed set has the new ID.
      FSet = (Run<object>(UIACommand.LoadSetList, false) as List<Set>).Single(s => s.ID == lID);
      // Gens starts empty so the loop below can merge each part's generations into it.
      FSet.Gens = new Gens();
      // LoadSet may answer with several parts, each carrying some of the requested data.
      foreach (Set lPart in Run<List<Set>>(UIACommand.LoadSet, new Set { ID = lID, Datatypes = new List<Datatype> { Datatype.CollectCriteria, Datatype.Gens } }))
      {
        // The ?? keeps criteria from an earlier part when a later part has none.
        FSet.CollectCriteria = lPart.CollectCriteria ?? FSet.CollectCriteria;
        if (lPart.Gens != null) FSet.Gens.Update(lPart.Gens);
      }
      FGen = FSet.Gens.GetLatest();
      // The request carries only IDs: the set's, and one Gen holding only the latest generation's
      // ID.
      Set lAsk = new Set { ID = lID, Gens = new Gens() };
      lAsk.Gens.Add(new Gen { ID = FGen.ID });
      FGen.Indexes = new RecommendedIndexes();
      FGen.SQLs = new WorkloadSQLs();
      foreach (Gen lPart in Run<List<Set>>(UIACommand.LoadGenSummary, lAsk).Select(s => s.Gens[0]))
      {
        // The ?? lets a part that carries no indexes or no statements add nothing instead of
        // throwing.
        foreach (RecommendedIndex lIndex in lPart.Indexes ?? new RecommendedIndexes()) FGen.Indexes.Add(lIndex);
        foreach (WorkloadSQL lSQL in lPart.SQLs ?? new WorkloadSQLs()) FGen.SQLs.Add(lSQL);
      }
      // Later code reads Indexes[0] and Rows[0], so every test relies on these two checks.
      Assert.NotEmpty(FGen.Indexes);
      Assert.NotEmpty(FGen.SQLs);
    }

    public void Dispose()
    {
      FWorld.Dispose();
    }

    /// <summary>
    /// Commands sent here are tagged with UIAControl.Desc. A reply that is not a T comes back as
    /// null.
    /// </summary>
    private T Run<T>(UIACommand aCommand, object aMessage) where T : class
    {
      return FWorld.Controller.ExecuteInController(new TCommandWithCallerID(aCommand, UIAControl.Desc), aMessage) as T;
    }

    private ScriptPage NewScriptPage()
    {
      ScriptPage lPage = new ScriptPage { TheSet = FSet };
      // The page's own commands go to the same controller, tagged as coming from the index script
      // page.
      lPage.ExecuteInController = (c, m) => FWorld.Controller.ExecuteInController(new TCommandWithCallerID(c, UIAControl.GenDetailIndexScript), m);
      return lPage;
    }

    /// <summary>
    /// This is a depth-first search in Controls order: a child is tested before its descendants,
    /// and the first match is returned. It returns null when nothing matches.
    /// </summary>
    private static T Find<T>(Control aParent) where T : Control
    {
      foreach (Control lChild in aParent.Controls)
      {
        T lFound = lChild as T ?? Find<T>(lChild);
        if (lFound != null)
          return lFound;
      }
      return null;
    }

    private static Gen Copy(Gen aGen)
    {
      // IDCopy gives a new Gen. The four fields then point to the same objects as aGen's, because
      // assignment copies references.
      Gen lGen = aGen.IDCopy();
      lGen.Indexes = aGen.Indexes;
      lGen.SQLs = aGen.SQLs;
      lGen.Stat = aGen.Stat;
      lGen.Goal = aGen.Goal;
      return lGen;
    }

    [Fact]
    public void ScriptHoldsOneCreateIndexPerRecommendedIndexWithTheUsersNameAndTablespace()
    {
      using (ScriptPage lPage = NewScriptPage())
      {
        // Each recommended index becomes one grid row; cell 3 is its name and cell 4 its
        // tablespace list.
        lPage.Set(FGen);
        DataGridView lGrid = Find<DataGridView>(lPage);
        Assert.Equal(FGen.Indexes.Count, lGrid.Rows.Count);
        RecommendedIndex lChanged = (RecommendedIndex)lGrid.Rows[0].Tag;
        Assert.Contains("INDX", ((DataGridViewComboBoxCell)lGrid.Rows[0].Cells[4]).Items.Cast<string>());
        // The name is typed in lower case; the expected line below reads ORDERS_BY_CUSTOMER.
        lGrid.Rows[0].Cells[3].Value = "orders_by_customer";
        lGrid.Rows[0].Cells[4].Value = "INDX";
      }

      // The change was kept with the result: a page showing it afresh loads it back from the engine.
      using (ScriptPage lPage = NewScriptPage())
      {
        Gen lGen = Copy(FGen);
        // A new Gen object with the same lists is shown on a second page.
        lPage.Set(lGen);
        string lScript = Find<TextBox>(lPage).Text;
        // The text on screen must match what GetIndexScriptText returns for the same generation.
        Assert.Equal(lScript, lPage.ExecuteInUIFromUserControl(UIToUI.GetIndexScriptText, lGen));
        List<string> lCreates = lScript.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("CREATE ")).ToList();
        Assert.Equal(FGen.Indexes.Count, lCreates.Count);
        RecommendedIndex lFirst = FGen.Indexes[0];
        // Only the first index's line is checked in full. A BITMAP index gets "BITMAP " after
        // CREATE, and any other type gets nothing.
        Assert.Equal(string.Format("CREATE {0}INDEX {1}.ORDERS_BY_CUSTOMER ON {2} ({3}) TABLESPACE INDX;",
          lFirst.IndexTypeString == "BITMAP" ? "BITMAP " : "", lFirst.Schema, lFirst.Table, lFirst.ColumnsString), lCreates[0]);
        // The other indexes are only checked to appear somewhere, not at a given position.
        foreach (RecommendedIndex lIndex in FGen.Indexes.Skip(1))
          Assert.Contains(lCreates, c => c.Contains("INDEX " + lIndex.SchemaDotIndexName + " ON " + lIndex.Table + " (" + lIndex.ColumnsString + ")"));
      }
    }

    [Fact]
    public void DownInAClosedListOfTheScriptChangesOnlyItsCellAndStaysInIt()
    {
      TestWorld.InUI(() =>
      {
        // The window has a binding context, as the program's has by the time a script shows (Mono's grid, made to ask for
        // one by its first list in a cell, rebinds and leaves the cell).
        using (Form lForm = new Form { Size = new System.Drawing.Size(900, 500), BindingContext = new BindingContext() })
        using (ScriptPage lPage = NewScriptPage())
        {
          lPage.Dock = DockStyle.Fill;
          // The page is docked in a shown form so that focus and key presses reach its grid.
          lForm.Controls.Add(lPage);
          lForm.Show();
          lPage.Set(FGen);
          DataGridView lGrid = Find<DataGridView>(lPage);
          List<object> lTablespaces = lGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value).ToList();
          // A click on the first row's index name, then Tab into its tablespace, whose list stays closed, and Down twice.
          lGrid.Focus();
          // Setting the current cell to 3 and then 4 plays the part of clicking the name and
          // pressing Tab. The grid then edits cell 4 with a ComboBox.
          lGrid.CurrentCell = lGrid.Rows[0].Cells[3];
          lGrid.CurrentCell = lGrid.Rows[0].Cells[4];
          ComboBox lList = (ComboBox)lGrid.EditingControl;
          // Items[lAt + 2] below needs at least two items after the current one.
          int lAt = lList.SelectedIndex;
          TestWorld.Key(lForm, Keys.Down);
          TestWorld.Key(lForm, Keys.Down);
          Assert.Same(lGrid.Rows[0].Cells[4], lGrid.CurrentCell);
          Assert.False(lList.DroppedDown);
          Assert.Equal(lList.Items[lAt + 2], lGrid.Rows[0].Cells[4].Value);
          // Every row after the first keeps the tablespace it had before the keys were pressed.
          Assert.Equal(lTablespaces.Skip(1), lGrid.Rows.Cast<DataGridViewRow>().Skip(1).Select(r => r.Cells[4].Value));
          Assert.Contains(" TABLESPACE " + lList.Items[lAt + 2] + ";", Find<TextBox>(lPage).Text);
        }
      });
    }

    /// <summary>
    /// The report of the result as text. The summary and script pages answer it as they do through the module's top
    /// control.
    /// </summary>
    private string ReportText(ReportPage aPage, ucUIAGenDetailSummaryMidUI aSummary, ucUIAGenIndexScriptMidUI aScript)
    {
      // The report gets the set, the generation and the page, whose handlers are swapped out
      // below.
      using (rptOptimzeIndexesReport lReport = new rptOptimzeIndexesReport(FSet, FGen, aPage))
      {
        // This replaces the page's handler with one that asks the summary page for the statement's
        // details. It then replaces the set's generations with the single one returned.
        lReport.OnLoadSQLRecommandedIndexList -= aPage.ucPrintControl_LoadSQLRecommandedIndexList;
        lReport.OnLoadSQLRecommandedIndexList += s =>
        {
          Gen lGen = (Gen)aSummary.ExecuteInUIFromUserControl(UIToUI.LoadGenSQLDetail, s);
          s.Gens.Clear();
          s.Gens.Add(lGen);
          return s;
        };
        lReport.OnGetAllIndexScript -= aPage.ucPrintControl_OnGetAllIndexScript;
        lReport.OnGetAllIndexScript += g => (string)aScript.ExecuteInUIFromUserControl(UIToUI.GetIndexScriptText, g);
        // The export goes to one fixed file, which is overwritten on each call and read back
        // whole.
        string lPath = Path.Combine(FWorld.Folder, "report.txt");
        // The document is created before it is exported.
        lReport.CreateDocument();
        lReport.ExportToText(lPath);
        return File.ReadAllText(lPath);
      }
    }

    [Fact]
    public void ReportHoldsEachRecommendedIndexAndEachImpactedStatementAndLeavesOutASectionTurnedOff()
    {
      // Writing "T" turns every section on before the pages are made.
      foreach (TParaBase.ParameterKey lKey in FSections)
        TConnectionManager.SetParameterValue(lKey, "T");
      using (ReportPage lPage = new ReportPage { TheSet = FSet })
      using (ucUIAGenDetailSummaryMidUI lSummary = new ucUIAGenDetailSummaryMidUI())
      using (ScriptPage lScript = NewScriptPage())
      using (ucPrintControl lPrint = new ucPrintControl())
      {
        // Report commands are tagged as coming from the workload report.
        lPage.ExecuteInController = (c, m) => FWorld.Controller.ExecuteInController(new TCommandWithCallerID(c, UIAControl.WorkloadReport), m);
        lPage.Set(FGen);

        string lText = ReportText(lPage, lSummary, lScript);
        foreach (RecommendedIndex lIndex in FGen.Indexes)
        {
          Assert.Contains(lIndex.Name, lText);
          Assert.Contains("INDEX " + lIndex.SchemaDotIndexName + " ON " + lIndex.Table, lText);
        }
        foreach (WorkloadSQL lSQL in FGen.SQLs)
          Assert.Contains(SQLText(lSQL), lText);
        Assert.Contains("About this Report", lText);

        // The report options of the print control: unticking a section stores it and asks for a new report.
        int lChanges = 0;
        // Each change of a section box is counted here.
        lPrint.OnRegChange += (s, e) => lChanges++;
        List<CheckBox> lBoxes = new List<CheckBox>();
        // The lambda is declared as null first so that it can call itself on each child.
        Action<Control> lCollect = null;
        lCollect = c => { foreach (Control x in c.Controls) { if (x is CheckBox) lBoxes.Add((CheckBox)x); lCollect(x); } };
        lCollect(lPrint);
        Assert.All(lBoxes, b => Assert.True(b.Checked));
        lBoxes.Single(b => b.Text == "Index script").Checked = false;
        lBoxes.Single(b => b.Text == "Impacted SQL").Checked = false;
        // Unticking two boxes gives exactly two changes, and both are stored in TParaUIA at once.
        Assert.Equal(2, lChanges);
        Assert.False(TParaUIA.Instance.UIAWorkloadReport_ShowIndexScripts);
        Assert.False(TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQL);
        // "Workload information" unticked in the preferences.
        TParaUIA.Instance.UIAWorkloadReport_ShowWorkloadInformation = false;

        lText = ReportText(lPage, lSummary, lScript);
        // With the index scripts off, no CREATE line is left. With workload information off, the
        // "About this Report" text is gone as well.
        Assert.DoesNotContain("CREATE ", lText);
        Assert.DoesNotContain("About this Report", lText);
        foreach (RecommendedIndex lIndex in FGen.Indexes)
          Assert.Contains(lIndex.Name, lText);
        // With Impacted SQL off, no statement's text appears.
        Assert.DoesNotContain(FGen.SQLs.Cast<WorkloadSQL>(), s => lText.Contains(SQLText(s)));

        // With no handler for each statement's indexes, the report is made without them.
        TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQL = true;
        using (rptOptimzeIndexesReport lReport = new rptOptimzeIndexesReport(FSet, FGen, lPage))
        {
          // The page's handler is removed with none added. The test only needs CreateDocument to
          // finish without throwing.
          lReport.OnLoadSQLRecommandedIndexList -= lPage.ucPrintControl_LoadSQLRecommandedIndexList;
          lReport.CreateDocument();
        }
      }
    }

    [Fact]
    public void BreadcrumbMovesBackAndForwardAlongThePlacesVisited()
    {
      using (ucBreadCrumb lBar = new ucBreadCrumb())
      {
        List<int> lShown = new List<int>();
        // Each selection change records the index the bar reports.
        lBar.SelectionChanged += (s, e) => lShown.Add(e.Index);
        lBar.AddItemWithChangeParentChildList("Summary", "S", new BreadCrumbItemCollection(), "Index", null, true);
        BreadCrumbItemCollection lSiblings = new BreadCrumbItemCollection { new BreadCrumbItem("IDX1", "I1"), new BreadCrumbItem("IDX2", "I2") };
        lBar.AddItemWithChangeParentChildList("IDX1", "I1", null, "", lSiblings, true);
        // The sibling list passed with the second item becomes the first item's ChildList.
        Assert.Same(lSiblings, lBar.Items[0].ChildList);
        Assert.Equal("I1", lBar.CurrentItem.Data);

        lBar.GoToPreviousHistoryAction();
        Assert.Equal("S", lBar.CurrentItem.Data);
        Assert.True(lBar.CanGoToNextHistoryAction);
        lBar.GoToNextHistoryAction();
        Assert.Equal("I1", lBar.CurrentItem.Data);
        // The sequence 0, 1, 0, 1 comes from the two additions, then Back, then Forward.
        Assert.Equal(new[] { 0, 1, 0, 1 }, lShown);

        // A trail kept and put back shows its current item again.
        BreadCrumbItemCollection lKept = lBar.Items.Clone();
        lBar.ClearData();
        // After ClearData there is no history to go back to.
        Assert.False(lBar.CanGoToPreviousHistoryAction);
        // The kept items are restored between BeginChangingCurrentItem and EndChangingCurrentItem.
        // The test then expects the last reported selection to be index 0.
        lBar.BeginChangingCurrentItem();
        lBar.AddRangeItems(lKept);
        lBar.CurrentItemIndex = 0;
        lBar.EndChangingCurrentItem();
        Assert.Equal(new[] { "Summary", "IDX1" }, lBar.Items.Select(i => i.Caption));
        Assert.Equal(0, lShown.Last());
      }
    }

    /// <summary>A statement's text as the engine gives it with the result's details.</summary>
    private string SQLText(WorkloadSQL aSQL)
    {
      // The request carries only IDs: the set, one generation and one statement. The text is the
      // first statement of the first generation in the reply's first set.
      Set lAsk = FSet.IDCopy();
      lAsk.Gens = new Gens();
      lAsk.Gens.Add(FGen.IDCopy());
      lAsk.Gens[0].SQLs = new WorkloadSQLs();
      lAsk.Gens[0].SQLs.Add(aSQL.IDCopy());
      return Run<List<Set>>(UIACommand.LoadGenSQLDetail, lAsk)[0].Gens[0].SQLs[0].SQLText;
    }
  }
}
