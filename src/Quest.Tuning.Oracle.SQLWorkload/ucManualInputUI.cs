/*
 * Builds a bar of links above a horizontal split, with a grid in the upper panel and a read-only
 * SQL editor in the lower one. Each link click, grid row focus change and mouse move or leave on
 * the grid is raised as a public event for the owner. The owner binds the grid rows (fields
 * Source, SQLText, REF) and fills the editor through SQLTextEditor. It also supplies the scan
 * options panel through SetScanOptionControl. The Scan Options button starts hidden, and this
 * class never shows it; the owner reaches it through ScanOptionsEditor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// The manual SQL source: links to add SQL (paste from the clipboard, open a file, browse a database object),
  /// the scan options, the list of statements added (source, text, references) with Remove, and the focused
  /// statement's text. It only raises the user's actions; its owner does the work.
  /// </summary>
  public class ucManualInputUI : BaseXtraUserControl
  {
    public delegate void delegate_OnClickLink(object sender, OpenLinkEventArgs e);
    public delegate void delegate_OnGridViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e);
    public delegate void delegate_OnMouseLeaveOnGrid(object sender, EventArgs e);
    public delegate void delegate_OnMouseMoveOnGrid(object sender, MouseEventArgs e);

    public event delegate_OnClickLink OnClickBrowseDatabaseObject;
    public event delegate_OnClickLink OnClickOpenFile;
    public event delegate_OnClickLink OnClickPasteFromClipboard;
    public event delegate_OnClickLink OnClickRemove;
    public event delegate_OnGridViewFocusedRowChanged OnGridViewFocusedRowChanged;
    public event delegate_OnMouseLeaveOnGrid OnMouseLeaveOnGrid;
    public event delegate_OnMouseMoveOnGrid OnMouseMoveOnGrid;
    /// <summary>
    /// Raised whenever the options drop-down closes, whatever closed it.
    /// </summary>
    public event delegate_General OnScanOptionClosed;

    public HyperLinkEdit hypClipboard;
    public HyperLinkEdit hypFile;
    public HyperLinkEdit hypDBObject;
    public HyperLinkEdit hypRemove;
    public GridColumn gridColumnSource;
    public RepositoryItemSpinEdit repositoryItemSpinEdit1;
    public ToolTipController toolTipController1;

    private readonly SimpleButton FScanOptions = new SimpleButton();
    private readonly GridControl FGrid = new GridControl();
    private readonly GridView FView = new GridView();
    private readonly SQLTextEditorCtrl FEditor = new SQLTextEditorCtrl();
    private readonly ToolStripDropDown FOptionsDropDown = new ToolStripDropDown();

    public ucManualInputUI()
    {
      FlowLayoutPanel lLinks = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 28, Padding = new Padding(2, 4, 2, 0), WrapContents = false };
      hypClipboard = NewLink("Paste from Clipboard", (s, e) => OnClickPasteFromClipboard?.Invoke(s, e));
      hypFile = NewLink("Open File", (s, e) => OnClickOpenFile?.Invoke(s, e));
      hypDBObject = NewLink("Browse Database Object", (s, e) => OnClickBrowseDatabaseObject?.Invoke(s, e));
      hypRemove = NewLink("Remove", (s, e) => OnClickRemove?.Invoke(s, e));
      FScanOptions.Text = "Scan Options...";
      FScanOptions.Size = new Size(100, 22);
      FScanOptions.Visible = false;
      FScanOptions.Click += ScanOptions_Click;
      lLinks.Controls.AddRange(new Control[] { hypClipboard, hypFile, hypDBObject, FScanOptions, hypRemove });

      // References accept whole numbers from 1 to 1000000; the spin editor is also registered with
      // the grid below.
      repositoryItemSpinEdit1 = new RepositoryItemSpinEdit { MinValue = 1, MaxValue = 1000000, IsFloatValue = false };
      gridColumnSource = new GridColumn { Caption = "Source", FieldName = "Source", Visible = true, Width = 140 };
      GridColumn lText = new GridColumn { Caption = "SQL", FieldName = "SQLText", Visible = true, Width = 420 };
      GridColumn lRef = new GridColumn { Caption = "References", FieldName = "REF", Visible = true, Width = 80, ColumnEdit = repositoryItemSpinEdit1 };
      // Source and SQL are read-only in the grid, so References is the only editable column.
      gridColumnSource.OptionsColumn.AllowEdit = lText.OptionsColumn.AllowEdit = false;
      FView.Columns.AddRange(new[] { gridColumnSource, lText, lRef });
      FView.OptionsView.ShowGroupPanel = false;
      FView.OptionsView.ShowIndicator = false;
      FGrid.RepositoryItems.Add(repositoryItemSpinEdit1);
      FGrid.MainView = FView;
      FGrid.Dock = DockStyle.Fill;
      // A statement over several lines shows on one.
      FView.CustomColumnDisplayText += (s, e) =>
      {
        // Only the shown text changes and the bound value keeps its line breaks; for example,
        // "SELECT *\n   FROM t" shows as "SELECT * FROM t".
        if (e.Column.FieldName == "SQLText" && e.Value is string)
          e.DisplayText = System.Text.RegularExpressions.Regex.Replace((string)e.Value, @"\s+", " ");
      };
      FView.FocusedRowChanged += (s, e) => OnGridViewFocusedRowChanged?.Invoke(s, e);
      FView.MouseMove += (s, e) => OnMouseMoveOnGrid?.Invoke(s, e);
      // Mouse leave comes from the grid control, and mouse move comes from its view.
      FGrid.MouseLeave += (s, e) => OnMouseLeaveOnGrid?.Invoke(s, e);
      toolTipController1 = new ToolTipController();

      FEditor.ReadOnly = true;
      FEditor.ShowToolBar = false;
      FEditor.Dock = DockStyle.Fill;
      SplitContainer lSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
      lSplit.Panel1.Controls.Add(FGrid);
      lSplit.Panel2.Controls.Add(FEditor);
      Controls.Add(lSplit);
      // The link bar is added after the split, so docking places it at the top first and the split
      // fills the rest.
      Controls.Add(lLinks);
      Size = new Size(796, 632);

      FOptionsDropDown.Closed += (s, e) => OnScanOptionClosed?.Invoke();
    }

    private static HyperLinkEdit NewLink(string aText, OpenLinkEventHandler aHandler)
    {
      HyperLinkEdit lLink = new HyperLinkEdit();
      lLink.Text = aText;
      // The width is the caption's measured width plus 12 pixels; for example, a caption 90 pixels
      // wide gives a link 102 pixels wide.
      lLink.Size = new Size(TextRenderer.MeasureText(aText, lLink.Font).Width + 12, 20);
      lLink.OpenLink += aHandler;
      return lLink;
    }

    public SQLTextEditorCtrl SQLTextEditor
    {
      get { return FEditor; }
    }

    public SimpleButton ScanOptionsEditor
    {
      get { return FScanOptions; }
    }

    public GridControl ScannedSQLGridControl
    {
      get { return FGrid; }
    }

    public GridView ScannedSQLGridView
    {
      get { return FView; }
    }

    /// <summary>
    /// The scan options' panel, shown under the Scan Options button; closing it raises OnScanOptionClosed.
    /// </summary>
    public void SetScanOptionControl(Control aControl)
    {
      FOptionsDropDown.Items.Clear();
      // Replaces any earlier panel; with AutoSize off, the host keeps the control's preferred
      // size.
      ToolStripControlHost lHost = new ToolStripControlHost(aControl) { AutoSize = false, Size = aControl.PreferredSize };
      FOptionsDropDown.Items.Add(lHost);
    }

    private void ScanOptions_Click(object sender, EventArgs e)
    {
      // Does nothing until a panel has been set; the drop-down opens just below the button's
      // bottom-left corner.
      if (FOptionsDropDown.Items.Count > 0)
        FOptionsDropDown.Show(FScanOptions, new Point(0, FScanOptions.Height));
    }
  }
}
