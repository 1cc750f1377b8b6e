/*
 * Turns plan XML into a list of steps through PlanImageArrayHelper.ReadPlan, one row per step
 * indented by depth, and shows ActualDBMSXPlan as text on a second tab. Most setters and public
 * methods end in RefreshPlanPanel, which rebuilds the whole list from Xml, CompareToPlanXML and
 * the highlight list. Nothing is updated incrementally. Two instances can be linked through
 * ComparePlan, so that selecting a step in one selects the matching step in the other. Page and
 * predicate choices are stored and restored per key through TParaBase.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Shows a statement's plan (plan-table XML, see PlanImageArrayHelper) as an indented grid of steps, and its
  /// DBMS_XPLAN text on a second page. Steps not found in the plan it is compared with are drawn blue; steps on
  /// highlighted indexes bold.
  /// </summary>
  public class ucExplainPlan : BaseXtraUserControl
  {
    /// <summary>
    /// Section under which TParaBase keeps the page and predicate choices for each key.
    /// </summary>
    private const string cPreferenceSection = "PlanPreference";
    private readonly Label FCaption = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 18, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Visible = false };
    private readonly Label FNote = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 18, ForeColor = Color.DarkOrange, Visible = false };
    private readonly CheckBox FAllColumns = new CheckBox { Dock = DockStyle.Top, Text = "Show predicates", Height = 20, Visible = false };
    private readonly TabControl FPages = new TabControl { Dock = DockStyle.Fill };
    private readonly ListView FSteps = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Dock = DockStyle.Fill };
    private readonly TextBox FText = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f), BackColor = SystemColors.Window };
    private readonly Label FEmpty = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.Gray };
    /// <summary>
    /// Index names are kept upper-cased, so highlighting ignores case.
    /// </summary>
    private readonly List<string> FHighlighted = new List<string>();
    /// <summary>
    /// Steps of Xml as last read by RefreshPlanPanel, replaced on every refresh.
    /// </summary>
    private List<PlanImageArrayHelper.PlanStep> FPlan = new List<PlanImageArrayHelper.PlanStep>();
    private string FActualDBMSXPlan;
    private bool FActualPlanOutdated;
    private bool FVirtualPlanOutdated;
    private bool FHasBaselinedPlan;
    /// <summary>
    /// Chooses the wording of the empty-plan message.
    /// </summary>
    private bool FReferToSQLDetail;

    public delegate void ShowPlanStepHandler(int TopicId);
    public delegate void ShowPlanHelpHandler(int TopicId);

    /// <summary>
    /// A step was double-clicked: the help topic on plan steps is asked for.
    /// </summary>
    public event ShowPlanStepHandler ShowPlanStep;

    /// <summary>
    /// F1 was pressed on the plan.
    /// </summary>
    public event ShowPlanHelpHandler ShowPlanHelp;

    public ucExplainPlan()
    {
      TabPage lPlanPage = new TabPage("Plan");
      lPlanPage.Controls.Add(FSteps);
      // Both fill the page; RefreshPlanPanel shows the list when the plan has steps and the
      // message otherwise.
      lPlanPage.Controls.Add(FEmpty);
      TabPage lTextPage = new TabPage("DBMS_XPLAN");
      lTextPage.Controls.Add(FText);
      FPages.TabPages.Add(lPlanPage);
      FPages.TabPages.Add(lTextPage);
      // Docking runs from the last control added, so the caption, note and checkbox stack at the
      // top in that order, and the tab control, added first, fills what is left.
      Controls.Add(FPages);
      Controls.Add(FAllColumns);
      Controls.Add(FNote);
      Controls.Add(FCaption);
      // Toggling the checkbox rebuilds the list, since the Predicates column exists only while it
      // is checked.
      FAllColumns.CheckedChanged += (s, e) => RefreshPlanPanel();
      FSteps.DoubleClick += (s, e) => ShowPlanStep?.Invoke((int)HelpTopics.UIP_ViewingSqlExecutionPlan);
      FSteps.SelectedIndexChanged += (s, e) => SelectInComparePlan();
      // Mono leaves the header of a list filled while hidden undrawn until the list is laid out again.
      FSteps.VisibleChanged += (s, e) => { if (FSteps.Visible) { FSteps.BeginUpdate(); FSteps.EndUpdate(); } };
      // F1 is hooked on the control and on both inner views, because key presses go to whichever
      // child has focus.
      KeyDown += OnHelpKey;
      FSteps.KeyDown += OnHelpKey;
      FText.KeyDown += OnHelpKey;
      // Builds the empty state, so the no-plan message shows before any plan is set.
      RefreshPlanPanel();
    }

    private void OnHelpKey(object aSender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.F1)
      {
        ShowPlanHelp?.Invoke((int)HelpTopics.UIP_ViewingSqlExecutionPlan);
        // Handled stops the focused control from also processing the key.
        e.Handled = true;
      }
    }

    public string Xml { get; set; }
    public string CompareToPlanXML { get; set; }
    public ucExplainPlan ComparePlan { get; set; }
    public string PageId { get; set; }
    public bool ForceShowActualStatComparisonButton { get; set; }

    public string ActualDBMSXPlan
    {
      get { return FActualDBMSXPlan; }
      // Setting this refreshes at once, whereas setting Xml or CompareToPlanXML does not, so those
      // need a RefreshPlanPanel call afterwards.
      set { FActualDBMSXPlan = value; RefreshPlanPanel(); }
    }

    public string MainCaption
    {
      get { return FCaption.Text; }
      set { FCaption.Text = value; FCaption.Visible = !string.IsNullOrEmpty(value); }
    }

    public bool ActualPlanOutdated
    {
      get { return FActualPlanOutdated; }
      set { FActualPlanOutdated = value; UpdateNote(); }
    }

    public bool VirtualPlanOutdated
    {
      get { return FVirtualPlanOutdated; }
      set { FVirtualPlanOutdated = value; UpdateNote(); }
    }

    public bool HasBaselinedPlan
    {
      get { return FHasBaselinedPlan; }
      set { FHasBaselinedPlan = value; UpdateNote(); }
    }

    /// <summary>
    /// Offers the choice to show each step's predicates as a column.
    /// </summary>
    public bool ShowAllPlanTablesButton
    {
      get { return FAllColumns.Visible; }
      set { FAllColumns.Visible = value; }
    }

    public bool ShowAllPlanTablesChecked
    {
      get { return FAllColumns.Checked; }
      set { FAllColumns.Checked = value; }
    }

    public void Init(TDatabaseType aType, string aLanguage)
    {
      RefreshPlanPanel();
    }

    /// <summary>
    /// Without a plan, the message refers to the statement's detail page (aRefer) or just says there is no plan.
    /// </summary>
    public void SetNoSQLMsgShowReferToSQLDetail(bool aRefer)
    {
      FReferToSQLDetail = aRefer;
      RefreshPlanPanel();
    }

    /// <summary>
    /// Keeps ActualDBMSXPlan; ClearDBMSXPlan empties it separately.
    /// </summary>
    public void Clear()
    {
      Xml = null;
      CompareToPlanXML = null;
      FHighlighted.Clear();
      RefreshPlanPanel();
    }

    public void ClearDBMSXPlan()
    {
      ActualDBMSXPlan = null;
    }

    public void ClearTextHighlightStyle()
    {
      FHighlighted.Clear();
      RefreshPlanPanel();
    }

    /// <summary>
    /// Draws the steps on the named indexes bold.
    /// </summary>
    public void HighlightIndexName(List<string> aNames)
    {
      FHighlighted.Clear();
      // A null list clears all highlights; blank names are dropped and the rest are upper-cased to
      // match step names regardless of case.
      FHighlighted.AddRange((aNames ?? new List<string>()).Where(n => !string.IsNullOrEmpty(n)).Select(n => n.ToUpperInvariant()));
      RefreshPlanPanel();
    }

    /// <summary>
    /// Shows Xml and ActualDBMSXPlan again.
    /// </summary>
    public void RefreshPlanPanel()
    {
      FPlan = PlanImageArrayHelper.ReadPlan(Xml);
      // The other plan is reduced to Operation|Object keys; without CompareToPlanXML no step is
      // coloured.
      HashSet<string> lOther = CompareToPlanXML == null ? null : new HashSet<string>(PlanImageArrayHelper.ReadPlan(CompareToPlanXML).Select(StepKey));
      FSteps.BeginUpdate();
      FSteps.Items.Clear();
      // Columns are rebuilt each time so the Predicates column appears and disappears with the
      // checkbox.
      FSteps.Columns.Clear();
      FSteps.Columns.Add("Operation", 260);
      FSteps.Columns.Add("Object", 160);
      FSteps.Columns.Add("Cost", 60, HorizontalAlignment.Right);
      FSteps.Columns.Add("Rows", 60, HorizontalAlignment.Right);
      if (FAllColumns.Checked)
      {
        FSteps.Columns.Add("Predicates", 300);
      }
      foreach (PlanImageArrayHelper.PlanStep lStep in FPlan)
      {
        // The indent is three spaces per level of depth, e.g. a step at depth 2 starts with six
        // spaces; Tag keeps the step for SelectInComparePlan.
        ListViewItem lItem = new ListViewItem(new string(' ', lStep.Depth * 3) + lStep.OperationText) { Tag = lStep };
        lItem.SubItems.Add(lStep.ObjectText);
        lItem.SubItems.Add(lStep.Cost ?? string.Empty);
        lItem.SubItems.Add(lStep.Card ?? string.Empty);
        if (FAllColumns.Checked)
        {
          // Multi-line predicates are flattened into one cell, with each line break becoming "; ".
          lItem.SubItems.Add(lStep.Predicates.Replace(Environment.NewLine, "; "));
        }
        // A step is drawn blue when no step of the other plan has the same operation and object.
        // Cost, rows and depth are not compared, so a step that moved still counts as found.
        if (lOther != null && !lOther.Contains(StepKey(lStep)))
        {
          lItem.ForeColor = Color.Blue;
        }
        // Highlighting compares the step's upper-cased name with FHighlighted.
        if (lStep.Name != null && FHighlighted.Contains(lStep.Name.ToUpperInvariant()))
        {
          lItem.Font = new Font(FSteps.Font, FontStyle.Bold);
          lItem.BackColor = Color.LightYellow;
        }
        FSteps.Items.Add(lItem);
      }
      FSteps.EndUpdate();
      FSteps.Visible = FPlan.Count > 0;
      FEmpty.Visible = FPlan.Count == 0;
      FEmpty.Text = FReferToSQLDetail ? "No plan is available. See the statement's detail for why." : "No plan is available.";
      // Line ends are unified: CRLF first becomes LF so it is not doubled, then every LF becomes
      // the platform newline.
      FText.Text = string.IsNullOrEmpty(FActualDBMSXPlan) ? string.Empty : FActualDBMSXPlan.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
    }

    /// <summary>
    /// Serves both colouring and linked selection; steps with the same operation and object text
    /// share a key.
    /// </summary>
    private static string StepKey(PlanImageArrayHelper.PlanStep aStep)
    {
      return aStep.OperationText + "|" + aStep.ObjectText;
    }

    private void SelectInComparePlan()
    {
      if (ComparePlan == null || FSteps.SelectedItems.Count == 0)
      {
        return;
      }
      // The cast relies on every item carrying its plan step in Tag, which RefreshPlanPanel sets
      // for each item it adds.
      string lKey = StepKey((PlanImageArrayHelper.PlanStep)FSteps.SelectedItems[0].Tag);
      foreach (ListViewItem lItem in ComparePlan.FSteps.Items)
      {
        // The first unselected step with the same key in the other plan is selected and scrolled
        // into view. A match that is already selected is skipped, so a selection echoed back from
        // a linked plan is not set again.
        if (StepKey((PlanImageArrayHelper.PlanStep)lItem.Tag) == lKey && !lItem.Selected)
        {
          lItem.Selected = true;
          lItem.EnsureVisible();
          break;
        }
      }
    }

    private void UpdateNote()
    {
      List<string> lNotes = new List<string>();
      if (FActualPlanOutdated || FVirtualPlanOutdated)
      {
        lNotes.Add("The plan may be out of date.");
      }
      if (FHasBaselinedPlan)
      {
        lNotes.Add("A baselined plan exists for this statement.");
      }
      // For example, an outdated plan that also has a baseline shows both sentences joined by a
      // space; with no notes the label hides.
      FNote.Text = string.Join(" ", lNotes);
      FNote.Visible = lNotes.Count > 0;
    }

    /// <summary>
    /// Keeps the page shown and the predicate choice under aKey.
    /// </summary>
    public void SavePlanUserPreference(string aKey, object aUnused = null)
    {
      // The page is stored as the tab index and the predicate choice as "T" or "F".
      TParaBase.SetValues(cPreferenceSection, aKey, "Page", FPages.SelectedIndex.ToString(), "Predicates", FAllColumns.Checked ? "T" : "F");
    }

    public void LoadPlanUserPreference(string aKey)
    {
      int lPage;
      // An unparsable or out-of-range page index is ignored, keeping the current page.
      if (int.TryParse(TParaBase.GetValue(cPreferenceSection, aKey, "Page"), out lPage) && lPage >= 0 && lPage < FPages.TabCount)
      {
        FPages.SelectedIndex = lPage;
      }
      string lPredicates = TParaBase.GetValue(cPreferenceSection, aKey, "Predicates");
      // The stored choice applies only while the checkbox is visible, so set
      // ShowAllPlanTablesButton before loading; changing Checked refreshes the list through
      // CheckedChanged.
      if (lPredicates != null && FAllColumns.Visible)
      {
        FAllColumns.Checked = lPredicates == "T";
      }
    }

    public static void ResetDefaultLayout(string aKey)
    {
      // Static, so a key can be reset without an instance; both values are handed to
      // TParaBase.SetValues as null.
      TParaBase.SetValues(cPreferenceSection, aKey, "Page", null, "Predicates", null);
    }
  }
}
