/*
 * Builds a top-down, wrapping flow panel inside the inherited grpContent, holding check boxes, a
 * list of plan image modes and colour buttons. Each control's starting value is read from the
 * TParaUIA.Instance singleton. Every check box is stored in FFlags with its setter, and every
 * colour in a GoalColor with its setters. Save walks those collections to write back, and for
 * colours it writes only the ones picked through the dialog. A colour button opens a ColorDialog
 * seeded with the stored or last picked custom colours.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.UIA
{
  /// <summary>
  /// The module's general preferences page (ucPrefUIAGeneral) with the TParaUIA settings the report, the result
  /// summary grids and the progress graph read: the report's sections and plan images, frozen grid rows, and the
  /// graph's goal colours (with the custom colours of their colour dialog). Shows the stored values when made; Save
  /// stores what is shown.
  /// </summary>
  public class ucPrefUIASettings : ucPrefUIAGeneral
  {
    /// <summary>
    /// Maps each check box to the setter that Save calls with its checked state.
    /// </summary>
    private readonly Dictionary<CheckBox, Action<bool>> FFlags = new Dictionary<CheckBox, Action<bool>>();
    private readonly ComboBox cbbImageMode = new ComboBox();
    /// <summary>
    /// Kept in the order added; Save writes only the entries whose Custom is set.
    /// </summary>
    private readonly List<GoalColor> FColors = new List<GoalColor>();
    private readonly FlowLayoutPanel pnlContent = new FlowLayoutPanel();

    /// <summary>
    /// One goal's colour button; Custom (the colour dialog's custom colours) is set once a colour is picked.
    /// </summary>
    private class GoalColor
    {
      public Button Button;
      public Action<int> WriteColor;
      public Func<string> ReadCustom;
      public Action<string> WriteCustom;
      /// <summary>
      /// Comma-separated integers taken from ColorDialog.CustomColors; null until a pick is
      /// confirmed.
      /// </summary>
      public string Custom;
    }

    public ucPrefUIASettings()
    {
      // All the reads, and the setters captured below, use this one instance.
      TParaUIA p = TParaUIA.Instance;
      pnlContent.Dock = DockStyle.Fill;
      pnlContent.FlowDirection = FlowDirection.TopDown;
      pnlContent.WrapContents = true;
      pnlContent.AutoScroll = true;
      grpContent.Controls.Add(pnlContent);

      AddCaption("Report sections");
      AddFlag("Workload summary", 0, () => p.UIAWorkloadReport_ShowWorkloadSummary, v => p.UIAWorkloadReport_ShowWorkloadSummary = v);
      AddFlag("Workload information", 0, () => p.UIAWorkloadReport_ShowWorkloadInformation, v => p.UIAWorkloadReport_ShowWorkloadInformation = v);
      AddFlag("Recommended indexes", 0, () => p.UIAWorkloadReport_ShowRecommendedIndexes, v => p.UIAWorkloadReport_ShowRecommendedIndexes = v);
      AddFlag("Index scripts", 0, () => p.UIAWorkloadReport_ShowIndexScripts, v => p.UIAWorkloadReport_ShowIndexScripts = v);
      AddFlag("Impacted SQL", 0, () => p.UIAWorkloadReport_ShowImpactedSQL, v => p.UIAWorkloadReport_ShowImpactedSQL = v);
      // Level 1 indents these rows 18 pixels further, under Impacted SQL.
      AddFlag("Statistics", 1, () => p.UIAWorkloadReport_ShowImpactedSQLDetails_Stat, v => p.UIAWorkloadReport_ShowImpactedSQLDetails_Stat = v);
      AddFlag("Other statistics", 1, () => p.UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats, v => p.UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats = v);
      AddFlag("SQL text", 1, () => p.UIAWorkloadReport_ShowImpactedSQLDetails_SQLText, v => p.UIAWorkloadReport_ShowImpactedSQLDetails_SQLText = v);
      AddFlag("Explain plans", 1, () => p.UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlan, v => p.UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlan = v);
      FlowLayoutPanel lImage = Row("Plans in the report:", 0);
      cbbImageMode.DropDownStyle = ComboBoxStyle.DropDownList;
      cbbImageMode.Width = 160;
      // Lists every TPlanImageMode value; the stored value's Value is selected, and a value not in
      // the list leaves nothing selected.
      cbbImageMode.Items.AddRange(Enum.GetValues(typeof(TPlanImageMode)).Cast<object>().ToArray());
      cbbImageMode.SelectedItem = p.UIAWorkloadReport_ImageModeSelectedValue.Value;
      lImage.Controls.Add(cbbImageMode);

      AddCaption("Result summary");
      AddFlag("Freeze the first rows of the SQL grid", 0, () => p.UIASummarySQLGridFreezeRows, v => p.UIASummarySQLGridFreezeRows = v);
      AddFlag("Freeze the first rows of the index grid", 0, () => p.UIASummaryIndexGridFreezeRows, v => p.UIASummaryIndexGridFreezeRows = v);

      // Breaks the flow after the last flag row, so the colour section starts a new column.
      pnlContent.SetFlowBreak(pnlContent.Controls[pnlContent.Controls.Count - 1], true);
      AddCaption("Progress graph colours");
      AddColor("Cost", () => p.UIAGoalCostColor, v => p.UIAGoalCostColor = v, () => p.UIAGoalCostCustomColor, v => p.UIAGoalCostCustomColor = v);
      AddColor("I/O", () => p.UIAGoalIOColor, v => p.UIAGoalIOColor = v, () => p.UIAGoalIOCustomColor, v => p.UIAGoalIOCustomColor = v);
      AddColor("CPU", () => p.UIAGoalCPUColor, v => p.UIAGoalCPUColor = v, () => p.UIAGoalCPUCustomColor, v => p.UIAGoalCPUCustomColor = v);
      AddColor("Elapsed time", () => p.UIAGoalTimeColor, v => p.UIAGoalTimeColor = v, () => p.UIAGoalTimeCustomColor, v => p.UIAGoalTimeCustomColor = v);
      AddColor("Threshold line", () => p.UIAThresholdColor, v => p.UIAThresholdColor = v, () => p.UIAThresholdCustomColor, v => p.UIAThresholdCustomColor = v);
    }

    /// <summary>
    /// Stores the shown values (of the colours, those picked).
    /// </summary>
    public void Save()
    {
      foreach (KeyValuePair<CheckBox, Action<bool>> lFlag in FFlags)
        lFlag.Value(lFlag.Key.Checked);
      if (cbbImageMode.SelectedItem != null)
        TParaUIA.Instance.UIAWorkloadReport_ImageModeSelectedValue = new TParaBase.RadProp_Generic<TPlanImageMode>(cbbImageMode.Text, (TPlanImageMode)cbbImageMode.SelectedItem);
      // A colour never picked keeps its stored value, although its button shows it with alpha
      // forced to 255.
      foreach (GoalColor lColor in FColors.Where(c => c.Custom != null))
      {
        // ToArgb packs the colour into one int; for example, opaque red gives -65536.
        lColor.WriteColor(lColor.Button.BackColor.ToArgb());
        // The custom-colour setters skip a value equal to the one last read, so the stored one is read first.
        lColor.ReadCustom();
        lColor.WriteCustom(lColor.Custom);
      }
    }

    private void AddCaption(string aText)
    {
      // The first caption gets a top margin of 3 pixels and later captions 12, which sets the
      // sections apart.
      pnlContent.Controls.Add(new Label { Text = aText, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, pnlContent.Controls.Count == 0 ? 3 : 12, 3, 3) });
    }

    private FlowLayoutPanel Row(string aCaption, int aLevel)
    {
      // The indent is 12 pixels plus 18 per level: 12 at level 0 and 30 at level 1.
      FlowLayoutPanel lRow = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(12 + 18 * aLevel, 0, 0, 0) };
      if (aCaption != null)
        lRow.Controls.Add(new Label { Text = aCaption, AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 3, 3) });
      pnlContent.Controls.Add(lRow);
      return lRow;
    }

    private void AddFlag(string aText, int aLevel, Func<bool> aRead, Action<bool> aWrite)
    {
      // The preference is read once here and not read again.
      CheckBox lCheck = new CheckBox { Text = aText, AutoSize = true, Checked = aRead() };
      Row(null, aLevel).Controls.Add(lCheck);
      FFlags[lCheck] = aWrite;
    }

    private void AddColor(string aText, Func<int> aReadColor, Action<int> aWriteColor, Func<string> aReadCustom, Action<string> aWriteCustom)
    {
      GoalColor lColor = new GoalColor { WriteColor = aWriteColor, ReadCustom = aReadCustom, WriteCustom = aWriteCustom };
      // A stored colour without alpha is drawn by the graph in its default colour; a button can only show it opaque.
      lColor.Button = new Button { Width = 48, Height = 20, FlatStyle = FlatStyle.Flat, BackColor = Color.FromArgb(255, Color.FromArgb(aReadColor())) };
      lColor.Button.Click += (s, e) => PickColor(lColor);
      FlowLayoutPanel lRow = Row(null, 0);
      lRow.Controls.Add(lColor.Button);
      lRow.Controls.Add(new Label { Text = aText, AutoSize = true, Margin = new Padding(3, 6, 3, 3) });
      FColors.Add(lColor);
    }

    private void PickColor(GoalColor aColor)
    {
      using (ColorDialog lDialog = new ColorDialog())
      {
        // The dialog starts on the button's current colour.
        lDialog.Color = aColor.Button.BackColor;
        lDialog.FullOpen = true;
        int lValue;
        // Uses the custom colours from the last pick, or else the stored string. Entries that are
        // not integers are dropped: "255,x,16711680" gives 255 and 16711680, and null or empty
        // gives none.
        lDialog.CustomColors = (aColor.Custom ?? aColor.ReadCustom() ?? string.Empty).Split(',').Where(c => int.TryParse(c, out lValue)).Select(int.Parse).ToArray();
        if (lDialog.ShowDialog(this) != DialogResult.OK)
          return;
        aColor.Button.BackColor = lDialog.Color;
        // Setting Custom, even to unchanged colours, marks this colour for Save to write.
        aColor.Custom = string.Join(",", lDialog.CustomColors);
      }
    }
  }
}
