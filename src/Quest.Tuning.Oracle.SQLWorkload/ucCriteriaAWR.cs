/*
 * Builds a two-column label and editor table for the AWR day and the schema, module and action
 * filters, and moves values between those editors and a CollectCriteria. Drop-down items are
 * fetched through the owner's handlers only when a list is about to open. Populate fills the
 * editors from saved criteria, GrabInputValues reads them back, and edits raise OnDateChanged or
 * OnDropDownEditValueChanged at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// The AWR criteria: the day whose snapshots are collected and the parsing schema, module and action filters
  /// ("(All)": no filter; several values may be typed, comma separated). The drop-down lists come from the database
  /// through the owner (OnGetSchema, OnGetDBValuesArgument "AWRModule"/"AWRAction").
  /// </summary>
  public class ucCriteriaAWR : BaseXtraUserControl
  {
    private readonly DateEdit FDate = new DateEdit { Dock = DockStyle.Fill };
    private readonly ComboBoxEdit FSchema = new ComboBoxEdit { Dock = DockStyle.Fill };
    private readonly ComboBoxEdit FModule = new ComboBoxEdit { Dock = DockStyle.Fill };
    private readonly ComboBoxEdit FAction = new ComboBoxEdit { Dock = DockStyle.Fill };

    /// <summary>
    /// The day changed.
    /// </summary>
    public event EventHandler OnDateChanged;

    /// <summary>
    /// A filter changed; it changes what the filtered chart shows.
    /// </summary>
    public event Action<ChartDataMatchType> OnDropDownEditValueChanged;

    public event Func<string, List<string>> OnGetDBValuesArgument;
    public event Func<string, List<string>> OnGetSchema;

    public ucCriteriaAWR()
    {
      // The auto-sized first column fits the labels; the second takes all remaining width.
      TableLayoutPanel lTable = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
      lTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      lTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
      AddRow(lTable, "Date:", FDate);
      AddRow(lTable, "Parsing schema:", FSchema);
      AddRow(lTable, "Module:", FModule);
      AddRow(lTable, "Action:", FAction);
      Controls.Add(lTable);
      FDate.EditValueChanged += (s, e) => OnDateChanged?.Invoke(this, EventArgs.Empty);
      foreach (ComboBoxEdit lCombo in new[] { FSchema, FModule, FAction })
      {
        // Each of the three filters reports the same match type, IdenticalToFilteredView.
        lCombo.EditValueChanged += (s, e) => OnDropDownEditValueChanged?.Invoke(ChartDataMatchType.IdenticalToFilteredView);
      }
      // The list is fetched again on every opening; with no handler attached, null is passed to
      // RefillCombo in place of a list.
      FSchema.QueryPopUp += (s, e) => CriteriaUtil.RefillCombo(FSchema, OnGetSchema == null ? null : OnGetSchema("Schema"), true);
      FModule.QueryPopUp += (s, e) => CriteriaUtil.RefillCombo(FModule, OnGetDBValuesArgument == null ? null : OnGetDBValuesArgument("AWRModule"), true);
      FAction.QueryPopUp += (s, e) => CriteriaUtil.RefillCombo(FAction, OnGetDBValuesArgument == null ? null : OnGetDBValuesArgument("AWRAction"), true);
      // The control starts on today's date, with each filter set from a null criterion.
      Populate(DateTime.Today, null, null, null);
    }

    internal static void AddRow(TableLayoutPanel aTable, string aLabel, Control aEditor)
    {
      aTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
      // RowCount is read before it is incremented, so label and editor share one row; the third
      // call places both in row 2.
      aTable.Controls.Add(new Label { Text = aLabel, AutoSize = true, Anchor = AnchorStyles.Left }, 0, aTable.RowCount);
      aTable.Controls.Add(aEditor, 1, aTable.RowCount);
      aTable.RowCount++;
    }

    public DateEdit Date
    {
      get { return FDate; }
    }

    public ComboBoxEdit Schema
    {
      get { return FSchema; }
    }

    /// <summary>
    /// Whether the criteria may be changed.
    /// </summary>
    public bool Allow
    {
      get { return FDate.Enabled; }
      // The chained assignment sets all four editors, but the getter reports only the date
      // editor's state.
      set { FDate.Enabled = FSchema.Enabled = FModule.Enabled = FAction.Enabled = value; }
    }

    /// <summary>
    /// Shows saved criteria; no date (the default) shows today.
    /// </summary>
    public void Populate(DateTime aDate, string aSchema, string aAction, string aModule)
    {
      // DEFAULT_DATETIME marks "no date" and becomes today; any other date has its time part
      // dropped.
      FDate.EditValue = aDate == TOracleCommon.DEFAULT_DATETIME ? DateTime.Today : aDate.Date;
      CriteriaUtil.CriteriaToComboValue(FSchema, aSchema, rsOracleCommon.All);
      // Populate takes the action before the module, while the rows show the module first.
      CriteriaUtil.CriteriaToComboValue(FModule, aModule, rsOracleCommon.All);
      CriteriaUtil.CriteriaToComboValue(FAction, aAction, rsOracleCommon.All);
    }

    public void GrabInputValues(CollectCriteria aCriteria)
    {
      // A value that is not a DateTime, such as an empty editor, stores DEFAULT_DATETIME, which
      // Populate turns back into today.
      aCriteria.Date = FDate.EditValue is DateTime ? FDate.DateTime.Date : TOracleCommon.DEFAULT_DATETIME;
      aCriteria.SQLSchema = CriteriaUtil.ComboValueToCriteria(FSchema, true);
      aCriteria.Module = CriteriaUtil.ComboValueToCriteria(FModule, true);
      aCriteria.Action = CriteriaUtil.ComboValueToCriteria(FAction, true);
    }
  }
}
