/*
 * Builds a footer with a status label, a hidden progress bar and four buttons, placed under a
 * horizontal split of the grid of found statements and a read-only SQL editor. Grid and button
 * events are forwarded to the owner. The owner binds the grid's Selected, Line and SQLText columns
 * and handles picking, through the mouse events and through the Space key, which raises
 * OnSelectStatusChanged for the focused data row. The controls are public fields the owner works
 * with directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// The scan dialog's content: the statements found, each with a check box to pick it, the scanned text, the
  /// status with the scan's progress, and Back, Abort, OK and Cancel. OK, Cancel and Back close the dialog it
  /// sits in (OK, Cancel, Retry). It only raises the user's actions; its owner does the work.
  /// </summary>
  public class ucScanUI : BaseXtraUserControl
  {
    public delegate void delegate_OnClickButton(object sender, EventArgs e);
    public delegate void delete_OnCustomDrawGridColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e);
    public delegate void delegate_OnGridViewFocusedRowChanged(object sender, FocusedRowChangedEventArgs e);
    public delegate void delegate_OnMouseEventOnGrid(object sender, MouseEventArgs e);
    public delegate void delegate_OnSelectStatusChanged();

    public event delegate_OnClickButton OnClickButton_Abort;
    public event delegate_OnClickButton OnClickButton_Cancel;
    public event delete_OnCustomDrawGridColumnHeader OnCustomDrawGridColumnHeader;
    public event EventHandler OnGoBackToDBBrower;
    public event delegate_OnGridViewFocusedRowChanged OnGridViewFocusedRowChanged;
    public event delegate_OnMouseEventOnGrid OnMouseDownOnGrid;
    public event delegate_OnMouseEventOnGrid OnMouseUpOnGrid;
    public event delegate_OnMouseEventOnGrid OnRpositoryItemCheckEditMouseUp;
    public event delegate_OnSelectStatusChanged OnSelectStatusChanged;

    public SimpleButton btnBack;
    public SimpleButton btnAbort;
    public SimpleButton btnOK;
    public SimpleButton btnCancel;
    public GridControl gridControl1;
    public GridView gridView1;
    public GridColumn gridColumnSelected;
    public HelpProvider hlpScanMidUI;
    public LabelControl lblStatus;
    public ProgressBarControl progressBarControl1;
    public SQLTextEditorCtrl sqlTextEditorCtrl1;

    public ucScanUI()
    {
      hlpScanMidUI = new HelpProvider();
      gridView1 = new GridView();
      gridControl1 = new GridControl { Dock = DockStyle.Fill };
      // Picking is done by the owner on mouse down, so the check column is drawn but not edited by the grid.
      gridColumnSelected = new GridColumn { Caption = " ", FieldName = "Selected", Visible = true, Width = 28, ColumnEdit = new RepositoryItemCheckEdit() };
      gridColumnSelected.OptionsColumn.AllowEdit = false;
      // Fixed width and no sorting; the owner can draw the header through
      // OnCustomDrawGridColumnHeader.
      gridColumnSelected.OptionsColumn.AllowSort = false;
      gridColumnSelected.OptionsColumn.AllowSize = false;
      GridColumn lLine = new GridColumn { Caption = "Line", FieldName = "Line", Visible = true, Width = 50 };
      GridColumn lText = new GridColumn { Caption = "SQL", FieldName = "SQLText", Visible = true, Width = 560 };
      lLine.OptionsColumn.AllowEdit = lText.OptionsColumn.AllowEdit = false;
      gridView1.Columns.AddRange(new[] { gridColumnSelected, lLine, lText });
      gridView1.OptionsView.ShowGroupPanel = false;
      gridView1.OptionsView.ShowIndicator = false;
      gridControl1.RepositoryItems.Add(gridColumnSelected.ColumnEdit);
      gridControl1.MainView = gridView1;
      // A statement over several lines shows on one.
      gridView1.CustomColumnDisplayText += (s, e) =>
      {
        if (e.Column.FieldName == "SQLText" && e.Value is string)
          e.DisplayText = System.Text.RegularExpressions.Regex.Replace((string)e.Value, @"\s+", " ");
      };
      gridView1.FocusedRowChanged += (s, e) => OnGridViewFocusedRowChanged?.Invoke(s, e);
      gridView1.MouseDown += (s, e) => OnMouseDownOnGrid?.Invoke(s, e);
      gridView1.MouseUp += (s, e) => OnMouseUpOnGrid?.Invoke(s, e);
      gridView1.CustomDrawColumnHeader += (s, e) => OnCustomDrawGridColumnHeader?.Invoke(s, e);
      gridView1.KeyDown += (s, e) =>
      {
        // Space acts only on a data row, not on a group row. Handled stops the grid from also
        // processing the key. The owner does the toggling; this control changes nothing itself.
        if (e.KeyCode == Keys.Space && gridView1.IsDataRow(gridView1.FocusedRowHandle))
        {
          OnSelectStatusChanged?.Invoke();
          e.Handled = true;
        }
      };

      sqlTextEditorCtrl1 = new SQLTextEditorCtrl { Dock = DockStyle.Fill, ReadOnly = true, ShowToolBar = false };
      // The grid gets the upper 160 pixels and the editor fills the rest.
      SplitContainer lSplit = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 160 };
      lSplit.Panel1.Controls.Add(gridControl1);
      lSplit.Panel2.Controls.Add(sqlTextEditorCtrl1);

      lblStatus = new LabelControl { AutoSize = true, Location = new Point(8, 12) };
      // Starts hidden; nothing in this control shows it.
      progressBarControl1 = new ProgressBarControl { Location = new Point(170, 9), Size = new Size(140, 18), Visible = false };
      btnBack = NewButton("< Back", DialogResult.Retry);
      // Stop has DialogResult.None, so it never closes the dialog; it only raises
      // OnClickButton_Abort.
      btnAbort = NewButton("Stop", DialogResult.None);
      // No Click event is forwarded for OK; it only closes the dialog with OK.
      btnOK = NewButton("OK", DialogResult.OK);
      btnCancel = NewButton("Cancel", DialogResult.Cancel);
      btnBack.Click += (s, e) => OnGoBackToDBBrower?.Invoke(this, e);
      btnAbort.Click += (s, e) => OnClickButton_Abort?.Invoke(this, e);
      // Cancel raises OnClickButton_Cancel and also closes the dialog with Cancel.
      btnCancel.Click += (s, e) => OnClickButton_Cancel?.Invoke(this, e);
      // Docked right in the footer, with the buttons in the order Back, Stop, OK, Cancel; the
      // label and the progress bar keep fixed places on the left.
      FlowLayoutPanel lButtons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.LeftToRight, WrapContents = false, AutoSize = true, Padding = new Padding(0, 6, 4, 0) };
      lButtons.Controls.AddRange(new Control[] { btnBack, btnAbort, btnOK, btnCancel });
      Panel lFooter = new Panel { Dock = DockStyle.Bottom, Height = 38 };
      lFooter.Controls.Add(lblStatus);
      lFooter.Controls.Add(progressBarControl1);
      lFooter.Controls.Add(lButtons);

      Controls.Add(lSplit);
      // The footer is added after the split, so it docks at the bottom first and the split fills
      // what is left.
      Controls.Add(lFooter);
      Size = new Size(700, 400);
    }

    private static SimpleButton NewButton(string aText, DialogResult aResult)
    {
      return new SimpleButton { Text = aText, DialogResult = aResult, Size = new Size(75, 24) };
    }
  }
}
