/*
 * A WinForms user control that hosts a scan panel (ucScanUI1), shows the SQL statements found by a
 * manual scan in a grid, and lets the user tick rows one at a time or all at once through a header
 * checkbox. Scan loads the source text into the editor, registers a manual scan for the current
 * set and sends a Scan command to the controller. The controller's reply comes back through
 * ExecuteInUIFromUserControl and goes on to ReturnManualScan. The grid is bound straight to
 * scannedSQLs, so selection handlers write to its items and then repaint. Endisable runs after
 * most actions and rebuilds button, progress and status state from whether the set still has a
 * scan running.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.UIA
{
    public partial class ucUIAScanMidUI : UIAMidLvl
    {
        /// <summary>
        /// Editor used only to paint the checkbox in the selection column header; the constructor
        /// creates it and the custom-draw handler uses it.
        /// </summary>
        private RepositoryItemCheckEdit checkEditAll;

        public event EventHandler OnGoBackToDBBrower;

        #region Properties
        public SQLWorkload.ScanType CurrentScanType
        {
            set
            {
                // The setter only stores the type and hides the back button; there is no getter.
                FCurrentScanType = value;
                ucScanUI1.btnBack.Visible = false;
            }
        }

        /// <summary>
        /// This list is the grid's DataSource. ClearManual empties it through the grid, so it must
        /// remain the same list instance.
        /// </summary>
        private readonly List<ScannedSQL> scannedSQLs;

        /// <summary>
        /// The selection is read lazily, so each enumeration reflects the Selected flags at the
        /// moment it is consumed.
        /// </summary>
        public IEnumerable<ScannedSQL> SelectedSQLs
        {
            get
            {
                foreach (var e in scannedSQLs)
                {
                    if (e.Selected)
                        yield return e;
                }
            }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ucUIAScanMidUI()
        {
            scannedSQLs = new List<ScannedSQL>();
            // Must run before any access to ucScanUI1, which it creates.
            InitializeComponent();
            if (!DesignMode)
            {
                checkEditAll = SQLWorkloadDraw.InitGridColumnHeaderCheckBox(ucScanUI1.gridControl1);

                // The grid holds this list by reference, so later changes to it need
                // RefreshDataSource or a repaint to show.
                ucScanUI1.gridControl1.DataSource = scannedSQLs;
                Endisable();
                InitHelp();
            }
        }

        private void InitHelp()
        {
            this.ucScanUI1.hlpScanMidUI.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(this.ucScanUI1.hlpScanMidUI, this, HelpTopics.oraUIAWorkloadSQLScan);
        }

        #region IUIA方法
        /// <summary>
        /// From UIA Controller
        /// </summary>
        /// <param name="aAction"></param>
        /// <param name="aObject"></param>
        /// <returns></returns>
        public override object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            // Only a CommandReturn for the Scan command is handled; every path returns null.
            if (aAction is CommandReturn)
            {
                CommandReturn cr = aAction as CommandReturn;
                if (cr.Command == UIACommand.Scan)
                {
                    ReturnManualScan(cr, aObject);
                    return null;
                }
            }
            else if (aAction is ControllerAction)
            {
                ControllerAction ca = (ControllerAction)aAction;
                return null;
            }
            else if (aAction is UIToUI)
            {
                UIToUI ui = (UIToUI)aAction;
            }


            return null;
        }
        #endregion
        /// <summary>
        /// Clear the content
        /// </summary>
        public void Clear()
        {
            ucScanUI1.sqlTextEditorCtrl1.SQLText = string.Empty;
            ClearManual(ucScanUI1.gridControl1);
            Endisable();
        }

        /// <summary>
        /// Assumes the DataSource is an IList, as set in the constructor; it also resets the
        /// progress bar to its start.
        /// </summary>
        private void ClearManual(GridControl gc)
        {
            (gc.DataSource as IList).Clear();
            gc.RefreshDataSource();
            ucScanUI1.progressBarControl1.Position = 0;
        }

        private bool IsCurrentScan(CommandReturn aResult)
        {
            // A reply counts as current only when its set carries the same criteria object that
            // the latest Scan stored, so replies can be matched to that scan.
            return (aResult.Argument as Set).ScanCriteria == CurrentUIScanID;
        }

        object CurrentUIScanID; //which scan do we wait for?

        private void MatchSQLTextForREF(ScannedSQL assql)
        {
            // Copies REF from the first reference entry with the same Line. When FREFs is null or
            // no line matches, REF stays as it was.
            if (FREFs != null)
                foreach (ScannedSQL sql in FREFs)
                {
                    if (assql.Line == sql.Line)
                    {
                        assql.REF = sql.REF;
                        return;
                    }
                }
        }
        /// <summary>
        /// NOTICE: the aREFs and scannedSQLs' Line AND ID are expected to be orderded ascendingly.
        /// </summary>
        /// <param name="cp"></param>
        /// <param name="sc"></param>
        /// <param name="aSource"></param>
        /// <param name="aREFs"></param>
        public void Scan(string cp, ScanCriteria sc, string aSource, List<ScannedSQL> aREFs)
        {
            // The profile and criteria go onto the set returned by IDCopy, and that set is what
            // the controller receives.
            Set s = CurrentSet.IDCopy();
            s.ConnectionProfile = cp;
            s.ScanCriteria = sc;
            // Remembered so IsCurrentScan can pick out replies to this scan.
            CurrentUIScanID = sc;
            FREFs = aREFs;
            // Registered before dispatch and before the final Endisable, so the panel can show a
            // scan in progress right away.
            ConcurrentAdd(s.ID, Processing.ManualScan);

            // A non-empty aSource always wins. With none, a File criteria puts the file's text in
            // the editor. A type outside these three cases leaves the editor text unchanged.
            if (string.IsNullOrEmpty(aSource))
                switch (sc.Type)
                {
                    case SQLWorkload.ScanType.Clipboard: ucScanUI1.sqlTextEditorCtrl1.SQLText = Clipboard.GetText(); break;
                    case SQLWorkload.ScanType.File: ucScanUI1.sqlTextEditorCtrl1.SQLText = TCommon.ReadAllText(sc.FileName); break;
                    case SQLWorkload.ScanType.DB: ucScanUI1.sqlTextEditorCtrl1.SQLText = GetDDL(cp, sc); break;
                }
            else
                ucScanUI1.sqlTextEditorCtrl1.SQLText = aSource;

            ExecuteInController_Dispatcher(UIACommand.Scan, s);
            Endisable();
        }
        private System.ComponentModel.IContainer components = null;
        public ucScanUI ucScanUI1;
        private List<ScannedSQL> FREFs;
        SQLWorkload.ScanType FCurrentScanType;
        private void ucScanUI1_OnKeyDownOnSelectColumn(object sender, KeyEventArgs e)
        {
            Endisable();
        }

        #region Abstract Method from UIAUI_MidLvl
        /// <summary>
        /// Does nothing while CurrentSet is null, so the controls keep their last state.
        /// </summary>
        public override void Endisable()
        {
            if (CurrentSet != null)
            {
                if (!ConcurrentHit(CurrentSet.ID, Processing.CheckManualScan))
                {
                    // With 3 rows and none ticked, OK stays disabled; ticking any one of them
                    // enables it.
                    ucScanUI1.btnOK.Enabled = TCommon.HasElement(scannedSQLs) && IsAnySelected();
                    ucScanUI1.btnCancel.Enabled = true;
                    ucScanUI1.progressBarControl1.Visible = ucScanUI1.btnAbort.Visible = false;
                    ucScanUI1.lblStatus.Text = string.Format(rcUIA.CountSQLFound, scannedSQLs.Count);
                }
                else
                {
                    ucScanUI1.btnOK.Enabled = false;
                    ucScanUI1.btnCancel.Enabled = false;
                    ucScanUI1.progressBarControl1.Visible = ucScanUI1.btnAbort.Visible = true;
                    ucScanUI1.lblStatus.Text = string.Format(rcUIA.CountSQLFoundScanning, scannedSQLs.Count);

                    // Once a pause has been requested, Abort is disabled and shows the stopping
                    // text, so a second request cannot be sent.
                    if (!ConcurrentHit(CurrentSet.ID, Processing.CheckPause))
                    {
                        ucScanUI1.btnAbort.Enabled = true;
                        ucScanUI1.btnAbort.Text = rcUIA.Stop;
                    }
                    else
                    {
                        ucScanUI1.btnAbort.Enabled = false;
                        ucScanUI1.btnAbort.Text = rcUIA.btnStopping;
                    }
                }
            }
        }
        #endregion

        private bool IsAnySelected()
        {
            foreach (ScannedSQL sql in scannedSQLs)
                if (sql.Selected) return true;
            return false;
        }

        /// <summary>
        /// An empty list returns false, so the header checkbox is drawn unticked when there are no
        /// rows.
        /// </summary>
        private bool IsAllSelected()
        {
            foreach (ScannedSQL sql in scannedSQLs)
            {
                if (!sql.Selected) return false;
            }
            return scannedSQLs.Count > 0;
        }

        /// <summary>
        /// With 2 of 3 rows ticked, everything gets ticked; with all 3 ticked, everything gets
        /// cleared.
        /// </summary>
        private void ToggleSelectAll()
        {
            if (IsAllSelected())
                SelectAll(false);
            else
                SelectAll(true);
            ucScanUI1.gridControl1.RefreshDataSource();
        }

        private void SelectAll(bool b)
        {
            foreach (ScannedSQL sql in scannedSQLs)
                sql.Selected = b;
        }

        /// <summary>
        /// Refreshes the button states first. Closing is allowed when Cancel is enabled, which
        /// Endisable does when no manual scan is running for the set.
        /// </summary>
        public bool CanClose()
        {
            Endisable();
            return ucScanUI1.btnCancel.Enabled;
        }

        private void ucScanUI1_OnClickButton_Abort(object sender, EventArgs e)
        {
            // Abort asks the scan to pause rather than removing it; Endisable then shows the
            // stopping state if the pause is registered.
            DispatchPause(CurrentSet);
            Endisable();
        }
        private void ucScanUI1_OnClickButton_Cancel(object sender, EventArgs e)
        {
            // Drops the manual-scan registration for the current set.
            ConcurrentRemove(CurrentSet.ID, Processing.ManualScan);
        }

        private void ucScanUI1_OnCustomDrawGridColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            // The helper is told whether this header is the selection column and whether every row
            // is ticked.
            SQLWorkloadDraw.DrawGridColumnHeaderCheckBox(e.Column == ucScanUI1.gridColumnSelected, e.Graphics, checkEditAll, e, IsAllSelected());
        }

        private void ucScanUI1_OnSelectStatusChanged()
        {
            // Toggles the focused row. Repainting the header keeps its checkbox in step with
            // IsAllSelected.
            ScannedSQL sql = ucScanUI1.gridView1.GetRow(ucScanUI1.gridView1.FocusedRowHandle) as ScannedSQL;
            sql.Selected = !sql.Selected;

            ucScanUI1.gridView1.InvalidateColumnHeader(ucScanUI1.gridColumnSelected);
            Endisable();
        }

        //Request back to choose the other database.
        private void ucScanUI1_OnGoBackToDBBrower(object sender, EventArgs e)
        {
            if (OnGoBackToDBBrower != null)
            {
                OnGoBackToDBBrower(sender, e);
            }
        }

        private void ucScanUI1_OnGridViewFocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SQLWorkloadOracleCommon.ScanUISQLHighlight(ucScanUI1.gridView1, ucScanUI1.sqlTextEditorCtrl1, e);
        }

        private void ucScanUI1_OnMouseDownOnGrid(object sender, MouseEventArgs e)
        {
            // A mouse-down inside a selection cell toggles that row directly; clicks elsewhere are
            // ignored.
            GridHitInfo info = ucScanUI1.gridView1.CalcHitInfo(new Point(e.X, e.Y));
            if (info.InRowCell && info.Column == ucScanUI1.gridColumnSelected)
            {
                ScannedSQL sql = ucScanUI1.gridView1.GetRow(info.RowHandle) as ScannedSQL;
                sql.Selected = !sql.Selected;
                ucScanUI1.gridView1.InvalidateColumnHeader(ucScanUI1.gridColumnSelected);
                Endisable();
            }
        }

        private void ucScanUI1_OnMouseUpOnGrid(object sender, MouseEventArgs e)
        {
            // Mouse-up on the selection column header flips the whole list.
            if (SQLWorkloadDraw.IsHitColumnHeader(ucScanUI1.gridColumnSelected, e))
            {
                ToggleSelectAll();

                Endisable();
            }
        }

        private void ucScanUI1_OnRpositoryItemCheckEditMouseUp(object sender, MouseEventArgs e)
        {
            // Unlike the other handlers, this one copies the checkbox's own state onto the focused
            // row instead of toggling it.
            CheckEdit ce = sender as CheckEdit;
            (ucScanUI1.gridView1.GetRow(ucScanUI1.gridView1.FocusedRowHandle) as ScannedSQL).Selected = ce.Checked;
            ucScanUI1.gridView1.InvalidateColumnHeader(ucScanUI1.gridColumnSelected);
            Endisable();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here; base.Dispose handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the scan panel, docks it to fill the control and routes each of its events to
        /// the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucScanUI1 = new ucScanUI();
            this.SuspendLayout();
            // 
            // ucScanUI1
            // 
            this.ucScanUI1.Appearance.BackColor = Color.FromArgb(254, 254, 254);
            this.ucScanUI1.Appearance.Options.UseBackColor = true;
            this.ucScanUI1.Dock = DockStyle.Fill;
            this.ucScanUI1.Location = new Point(0, 0);
            this.ucScanUI1.Name = "ucScanUI1";
            this.ucScanUI1.Size = new Size(700, 400);
            this.ucScanUI1.TabIndex = 0;
            this.ucScanUI1.OnGridViewFocusedRowChanged += new ucScanUI.delegate_OnGridViewFocusedRowChanged(this.ucScanUI1_OnGridViewFocusedRowChanged);
            this.ucScanUI1.OnClickButton_Cancel += new ucScanUI.delegate_OnClickButton(this.ucScanUI1_OnClickButton_Cancel);
            this.ucScanUI1.OnRpositoryItemCheckEditMouseUp += new ucScanUI.delegate_OnMouseEventOnGrid(this.ucScanUI1_OnRpositoryItemCheckEditMouseUp);
            this.ucScanUI1.OnCustomDrawGridColumnHeader += new ucScanUI.delete_OnCustomDrawGridColumnHeader(this.ucScanUI1_OnCustomDrawGridColumnHeader);
            this.ucScanUI1.OnClickButton_Abort += new ucScanUI.delegate_OnClickButton(this.ucScanUI1_OnClickButton_Abort);
            this.ucScanUI1.OnGoBackToDBBrower += new EventHandler(this.ucScanUI1_OnGoBackToDBBrower);
            this.ucScanUI1.OnMouseUpOnGrid += new ucScanUI.delegate_OnMouseEventOnGrid(this.ucScanUI1_OnMouseUpOnGrid);
            this.ucScanUI1.OnSelectStatusChanged += new ucScanUI.delegate_OnSelectStatusChanged(this.ucScanUI1_OnSelectStatusChanged);
            this.ucScanUI1.OnMouseDownOnGrid += new ucScanUI.delegate_OnMouseEventOnGrid(this.ucScanUI1_OnMouseDownOnGrid);
            // 
            // ucUIAScanMidUI
            // 
            this.Appearance.BackColor = Color.FromArgb(254, 254, 254);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ucScanUI1);
            this.Name = "ucUIAScanMidUI";
            this.Size = new Size(700, 400);
            this.ResumeLayout(false);
        }
    }
}
