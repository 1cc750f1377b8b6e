using System;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// The SQL area criteria: the parsing schema (needed), module and action. Clicking a field asks the owner to
  /// chart that level (OnSGAValueQuery); the value is then picked on the chart and set here. Null is none/all.
  /// </summary>
  public class ucCriteriaSGA : BaseXtraUserControl
  {
    private readonly LinkLabel FSchema = new LinkLabel { AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly LinkLabel FModule = new LinkLabel { AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly LinkLabel FAction = new LinkLabel { AutoSize = true, Anchor = AnchorStyles.Left };
    private string FSchemaValue;
    private string FModuleValue;
    private string FActionValue;
    private SGAValue FLevel = SGAValue.Schema;

    /// <summary>
    /// A field was clicked: its level is to be charted (with its current value).
    /// </summary>
    public event System.Action<SGAValue, object> OnSGAValueQuery;

    public ucCriteriaSGA()
    {
      TableLayoutPanel lTable = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
      lTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      lTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
      ucCriteriaAWR.AddRow(lTable, "Parsing schema:", FSchema);
      ucCriteriaAWR.AddRow(lTable, "Module:", FModule);
      ucCriteriaAWR.AddRow(lTable, "Action:", FAction);
      lTable.Controls.Add(new Label { Text = "Click a field, then pick its value on the chart.", AutoSize = true, MaximumSize = new Size(200, 0), ForeColor = Color.Gray }, 1, lTable.RowCount++);
      Controls.Add(lTable);
      FSchema.LinkClicked += (s, e) => Query(SGAValue.Schema);
      FModule.LinkClicked += (s, e) => Query(SGAValue.Module);
      FAction.LinkClicked += (s, e) => Query(SGAValue.Action);
      ShowValues();
    }

    private void Query(SGAValue aLevel)
    {
      FLevel = aLevel;
      ShowValues();
      OnSGAValueQuery?.Invoke(aLevel, GetValue(aLevel));
    }

    /// <summary>
    /// "&lt;...&gt;" placeholders (as the designer writes them) and empty texts mean none.
    /// </summary>
    private static string Clean(string aValue)
    {
      return string.IsNullOrWhiteSpace(aValue) || (aValue.StartsWith("<") && aValue.EndsWith(">")) || aValue == rsOracleCommon.All ? null : aValue;
    }

    private void ShowValues()
    {
      FSchema.Text = FSchemaValue ?? "<None>";
      FModule.Text = FModuleValue ?? rsOracleCommon.All;
      FAction.Text = FActionValue ?? rsOracleCommon.All;
      FSchema.Font = new Font(Font, FLevel == SGAValue.Schema ? FontStyle.Bold : FontStyle.Regular);
      FModule.Font = new Font(Font, FLevel == SGAValue.Module ? FontStyle.Bold : FontStyle.Regular);
      FAction.Font = new Font(Font, FLevel == SGAValue.Action ? FontStyle.Bold : FontStyle.Regular);
    }

    public string Schema
    {
      get { return FSchemaValue; }
      set { FSchemaValue = Clean(value); ShowValues(); }
    }

    public string Module
    {
      get { return FModuleValue; }
      set { FModuleValue = Clean(value); ShowValues(); }
    }

    public string Action
    {
      get { return FActionValue; }
      set { FActionValue = Clean(value); ShowValues(); }
    }

    public bool Allow
    {
      get { return FSchema.Enabled; }
      set { FSchema.Enabled = FModule.Enabled = FAction.Enabled = value; }
    }

    public bool HasSchema()
    {
      return !string.IsNullOrEmpty(FSchemaValue);
    }

    public string GetValue(SGAValue aLevel)
    {
      switch (aLevel)
      {
        case SGAValue.Module:
          return FModuleValue;
        case SGAValue.Action:
          return FActionValue;
        default:
          return FSchemaValue;
      }
    }

    public void GrabInputValues(CollectCriteria aCriteria)
    {
      // The SQL area holds the statements of now: they are collected on the day they are read.
      aCriteria.Date = DateTime.Today;
      aCriteria.SQLSchema = FSchemaValue;
      aCriteria.Module = FModuleValue;
      aCriteria.Action = FActionValue;
    }
  }
}
