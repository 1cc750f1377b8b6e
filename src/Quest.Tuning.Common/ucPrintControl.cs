using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Preview of a report with its toolbar (print, export, zoom) and the report options: which sections the report
  /// holds and how plans are drawn, as stored when a report is shown. An option change is stored at once and raises
  /// OnRegChange, on which the owner builds the report again. A print or export error is shown to the user.
  /// </summary>
  public class ucPrintControl : BaseXtraUserControl
  {
    /// <summary>
    /// The report sections the user can leave out, with the settings that keep them; the indented ones belong to
    /// each impacted statement.
    /// </summary>
    private static readonly KeyValuePair<TParaBase.ParameterKey, string>[] FSections =
    {
      new KeyValuePair<TParaBase.ParameterKey, string>(TParaBase.ParameterKey.UIAWorkloadReport_ShowWorkloadSummary, "Workload summary"),
      new KeyValuePair<TParaBase.ParameterKey, string>(TParaBase.ParameterKey.UIAWorkloadReport_ShowRecommendedIndexes, "Recommended indexes"),
      new KeyValuePair<TParaBase.ParameterKey, string>(TParaBase.ParameterKey.UIAWorkloadReport_ShowIndexScripts, "Index script"),
      new KeyValuePair<TParaBase.ParameterKey, string>(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQL, "Impacted SQL"),
      new KeyValuePair<TParaBase.ParameterKey, string>(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_Stat, "   Statistics"),
      new KeyValuePair<TParaBase.ParameterKey, string>(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats, "   Other statistics"),
      new KeyValuePair<TParaBase.ParameterKey, string>(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_SQLText, "   SQL text"),
      new KeyValuePair<TParaBase.ParameterKey, string>(TParaBase.ParameterKey.UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlans, "   Execution plans")
    };

    private readonly PrintControl printControl;
    private readonly Label lblWait;
    private readonly ComboBox cmbImageMode;
    private readonly Panel pnlOptions;
    private XtraReport FReport;
    private bool FLoadingOptions;

    public PrintBarManager PrintBarManager;

    public ucPrintControl()
    {
      printControl = new PrintControl { Dock = DockStyle.Fill };
      PrintBarManager = new PrintBarManager { PrintControl = printControl };
      lblWait = new Label { Dock = DockStyle.Top, Height = 24, Text = "Generating the report...", TextAlign = ContentAlignment.MiddleCenter, Visible = false };

      ToolStrip lBar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
      AddCommand(lBar, "Print...", PrintingSystemCommand.Print);
      AddCommand(lBar, "Export to HTML...", PrintingSystemCommand.ExportHtm);
      AddCommand(lBar, "Export to text...", PrintingSystemCommand.ExportTxt);
      lBar.Items.Add(new ToolStripSeparator());
      AddCommand(lBar, "Zoom in", PrintingSystemCommand.ZoomIn);
      AddCommand(lBar, "Zoom out", PrintingSystemCommand.ZoomOut);
      AddCommand(lBar, "Whole page", PrintingSystemCommand.ViewWholePage);
      lBar.Items.Add(new ToolStripSeparator());
      ToolStripButton lOptions = new ToolStripButton("Report options") { CheckOnClick = true, Checked = true };
      lOptions.CheckedChanged += (s, e) => pnlOptions.Visible = lOptions.Checked;
      lBar.Items.Add(lOptions);

      pnlOptions = new Panel { Dock = DockStyle.Left, Width = 190, Padding = new Padding(6) };
      FlowLayoutPanel lList = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
      lList.Controls.Add(new Label { Text = "Sections", AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
      foreach (KeyValuePair<TParaBase.ParameterKey, string> lSection in FSections)
      {
        TParaBase.ParameterKey lKey = lSection.Key;
        CheckBox lCheck = new CheckBox { Text = lSection.Value, AutoSize = true, Tag = lKey };
        lCheck.CheckedChanged += (s, e) => OptionChanged(lKey, lCheck.Checked ? "T" : "F");
        lList.Controls.Add(lCheck);
      }
      lList.Controls.Add(new Label { Text = "Execution plans as", AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 12, 3, 3) });
      cmbImageMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 170 };
      foreach (TPlanImageMode lMode in Enum.GetValues(typeof(TPlanImageMode)))
        cmbImageMode.Items.Add(lMode);
      cmbImageMode.SelectedIndexChanged += (s, e) => OptionChanged(TParaBase.ParameterKey.UIAWorkloadReport_ImageModeSelectedValue, cmbImageMode.SelectedItem.ToString());
      lList.Controls.Add(cmbImageMode);
      pnlOptions.Controls.Add(lList);

      Controls.Add(printControl);
      Controls.Add(lblWait);
      Controls.Add(pnlOptions);
      Controls.Add(lBar);
      LoadOptions();
    }

    public event EventHandler OnRegChange;

    /// <summary>
    /// The report shown; setting one shows the stored options, creates its document and shows it.
    /// </summary>
    public XtraReport Report
    {
      get { return FReport; }
      set
      {
        FReport = value;
        Cursor lCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;
        try
        {
          if (value != null)
          {
            LoadOptions();
            value.CreateDocument();
          }
          printControl.PrintingSystem = value == null ? null : value.PrintingSystem;
        }
        finally
        {
          lblWait.Visible = false;
          Cursor.Current = lCursor;
        }
      }
    }

    /// <summary>
    /// Shows that a report is being made until the next Report is set.
    /// </summary>
    public void WaitToGenerateReport()
    {
      lblWait.Visible = true;
      lblWait.Update();
    }

    /// <summary>
    /// Shows the stored options again after they were changed elsewhere (the preferences dialog); a report on screen
    /// is made again from them (one out of sight is made again when it is shown).
    /// </summary>
    public void ReloadOptions()
    {
      LoadOptions();
      if (FReport != null && Visible && OnRegChange != null)
        OnRegChange(this, EventArgs.Empty);
    }

    private void AddCommand(ToolStrip aBar, string aText, PrintingSystemCommand aCommand)
    {
      aBar.Items.Add(aText, null, (s, e) =>
      {
        try
        {
          printControl.ExecCommand(aCommand);
        }
        catch (Exception ex)
        {
          ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
        }
      });
    }

    private void LoadOptions()
    {
      FLoadingOptions = true;
      foreach (Control lControl in pnlOptions.Controls[0].Controls)
      {
        CheckBox lCheck = lControl as CheckBox;
        if (lCheck != null)
          lCheck.Checked = TConnectionManager.GetStrParameterValue((TParaBase.ParameterKey)lCheck.Tag) == "T";
      }
      TPlanImageMode lMode;
      if (!Enum.TryParse(TConnectionManager.GetStrParameterValue(TParaBase.ParameterKey.UIAWorkloadReport_ImageModeSelectedValue), out lMode))
        lMode = TPlanImageMode.Default;
      cmbImageMode.SelectedItem = lMode;
      FLoadingOptions = false;
    }

    private void OptionChanged(TParaBase.ParameterKey aKey, string aValue)
    {
      if (FLoadingOptions)
        return;
      TConnectionManager.SetParameterValue(aKey, aValue);
      if (OnRegChange != null)
        OnRegChange(this, EventArgs.Empty);
    }
  }
}
