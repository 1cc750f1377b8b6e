using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The SQL editor: the statement's text in a code editor (syeSQLText), with a tool bar that hands the statement
  /// on for optimization (as the target or the baseline, or to the optimization queue) and a copy menu.
  /// </summary>
  public class SQLTextEditorCtrl : BaseXtraUserControl
  {
    public ActiproSoftware.SyntaxEditor.SyntaxEditor syeSQLText;
    private readonly ToolStrip FToolBar = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Font = Control.DefaultFont };
    private readonly ToolStripButton FOptimize = new ToolStripButton("Optimize SQL");
    private readonly ToolStripButton FOptimizeBaseline = new ToolStripButton("Optimize with baseline");
    private readonly ToolStripButton FOptimizeInQueue = new ToolStripButton("Send to optimization queue");
    private readonly BarManager FBarManager = new BarManager();
    private bool FSettingText;
    private bool FShowOptimizeInSQLabBtn = true;
    private bool FShowOptimizeWithDefault;
    private bool FShowOptimizeInQueueBtn = true;

    public event WizardCommonBtnEventHandler OnClickOptimizeInSQLabBtn;
    public event WizardCommonBtnEventHandler OnClickOptimizeInSQLabBaselineBtn;
    public event WizardCommonBtnEventHandler OnClickOptimizeInOptimizationQueueBtn;

    public SQLTextEditorCtrl()
    {
      syeSQLText = new ActiproSoftware.SyntaxEditor.SyntaxEditor { Dock = DockStyle.Fill };
      FToolBar.Items.AddRange(new ToolStripItem[] { FOptimize, FOptimizeBaseline, FOptimizeInQueue });
      Controls.Add(syeSQLText);
      Controls.Add(FToolBar);
      FOptimize.Click += (s, e) => OnClickOptimizeInSQLabBtn?.Invoke();
      FOptimizeBaseline.Click += (s, e) => OnClickOptimizeInSQLabBaselineBtn?.Invoke();
      FOptimizeInQueue.Click += (s, e) => OnClickOptimizeInOptimizationQueueBtn?.Invoke();
      syeSQLText.TextChanged += (s, e) =>
      {
        if (!FSettingText && syeSQLText.Focused)
        {
          Modified = true;
        }
        UpdateButtons();
      };
      UpdateButtons();
    }

    /// <summary>
    /// Holds the editor's bar commands (its layout is saved and loaded with SaveLoadLayout).
    /// </summary>
    public BarManager DevBarManager
    {
      get { return FBarManager; }
    }

    /// <summary>
    /// The user changed the text since it was last set.
    /// </summary>
    public bool Modified { get; set; }

    public string SQLText
    {
      get { return syeSQLText.Text; }
      set
      {
        FSettingText = true;
        syeSQLText.Text = (value ?? string.Empty).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        FSettingText = false;
        Modified = false;
      }
    }

    public bool ReadOnly
    {
      get { return syeSQLText.ReadOnly; }
      set { syeSQLText.ReadOnly = value; syeSQLText.BackColor = SystemColors.Window; }
    }

    public bool ShowToolBar
    {
      get { return FToolBar.Visible; }
      set { FToolBar.Visible = value; }
    }

    public bool ShowOptimizeInSQLabBtn
    {
      get { return FShowOptimizeInSQLabBtn; }
      set { FShowOptimizeInSQLabBtn = value; UpdateButtons(); }
    }

    /// <summary>
    /// Also offers optimizing the statement as the baseline (with the default settings).
    /// </summary>
    public bool ShowOptimizeWithDefault
    {
      get { return FShowOptimizeWithDefault; }
      set { FShowOptimizeWithDefault = value; UpdateButtons(); }
    }

    public bool ShowOptimizeInQueueBtn
    {
      get { return FShowOptimizeInQueueBtn; }
      set { FShowOptimizeInQueueBtn = value; UpdateButtons(); }
    }

    public bool ShowSavetoRepositoryBtn { get; set; }
    public bool ShowOpenInSQLInspectorMenuItem { get; set; }
    public bool ShowOptimizeBatchMenuItem { get; set; }
    public bool ShowOptimizeGroupMenuItem { get; set; }

    private void UpdateButtons()
    {
      bool lHasText = syeSQLText.Text.Trim().Length > 0;
      FOptimize.Visible = FShowOptimizeInSQLabBtn;
      FOptimizeBaseline.Visible = FShowOptimizeInSQLabBtn && FShowOptimizeWithDefault;
      FOptimizeInQueue.Visible = FShowOptimizeInQueueBtn;
      FOptimize.Enabled = FOptimizeBaseline.Enabled = FOptimizeInQueue.Enabled = lHasText;
    }

    /// <summary>
    /// Gives the editor the common text menu (copy, select all; cut and paste when editable), or takes it away.
    /// </summary>
    public void AttachCommonPopup(bool aAttach)
    {
      if (!aAttach)
      {
        syeSQLText.ContextMenuStrip = null;
        return;
      }
      ContextMenuStrip lMenu = new ContextMenuStrip();
      ToolStripItem lCut = lMenu.Items.Add("Cut", null, (s, e) => syeSQLText.Cut());
      lMenu.Items.Add("Copy", null, (s, e) => syeSQLText.Copy());
      ToolStripItem lPaste = lMenu.Items.Add("Paste", null, (s, e) => syeSQLText.Paste());
      lMenu.Items.Add(new ToolStripSeparator());
      lMenu.Items.Add("Select All", null, (s, e) => syeSQLText.SelectAll());
      lMenu.Opening += (s, e) => lCut.Enabled = lPaste.Enabled = !syeSQLText.ReadOnly;
      syeSQLText.ContextMenuStrip = lMenu;
    }
  }
}
