/*
 * A dialog that lists the gens of a set in a read-only grid. The grid has a name column, an index
 * count column and four goal columns, all filled on demand by the unbound-column handler. Populate
 * supplies the data: it stores the set's goal as primary, labels and tags the goal columns, then
 * binds the gens. The name column acts as a link, and a left click or the space key on it raises
 * OnViewDetail for that gen unless its details are purged. The Open button does the same for the
 * focused row, and cell drawing, cursor shape and a custom sort by result time also key off the
 * name column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
    public class frmGenList : BaseXtraForm
    {
        /// <summary>
        /// Goal shown first, with a bold header; set by Populate and read by MapGoalColumns to
        /// choose the other three.
        /// </summary>
        private Goal FPrimaryGoal;

        /// <summary>
        /// Falls back to the shared normal font whenever GetFont returns null.
        /// </summary>
        private Font FontNormal { get { return CustomFontUtil.GetFont(CustomFontUserType.PlanList) ?? SQLWorkloadDraw.FontNormal; } }
        private Font FontBold { get { return CustomFontUtil.GetBoldFont(CustomFontUserType.PlanList, this.devExpressGridView1) ?? SQLWorkloadDraw.FontBold; } }

        /// <exclude/>
        public delegate void ViewDetailHandler(Gen gen);
        /// <summary>
        /// Raised with the chosen gen; ViewGen and btnOpen_Click skip it when no handler is
        /// attached or the gen's details are purged.
        /// </summary>
        public event ViewDetailHandler OnViewDetail;

        public frmGenList()
        {
            this.InitializeComponent();

            CustomFontUtil.Subscribe(CustomFontUserType.PlanList, this.devExpressGridView1);
            TCommonPopupActions.GridView.AttachMenu(barManager1, pumGenList, this.devExpressGridView1);
        }

        public void Populate(Set set)
        {
            // Stored before MapGoalColumns runs, because that method reads it.
            this.FPrimaryGoal = set.Goal;

            MapGoalColumns();

            // Bound after the columns are tagged, so each goal column already carries its Goal
            // when the unbound handler asks for values.
            this.devExpressGridControl1.DataSource = set.Gens;
            this.devExpressGridControl1.RefreshDataSource();

            // Hides the column tagged with the time goal, and also removes it from the
            // customization form, when the set asks for that; the loop stops at the first match.
            foreach (DevExpress.XtraGrid.Columns.GridColumn gc in this.devExpressGridView1.Columns)
            {
                if (Object.Equals(gc.Tag, Goal.Time))
                {
                    gc.Visible = gc.OptionsColumn.ShowInCustomizationForm = !set.Is12cHideTimeGoal();
                    break;
                }
            }
        }

        /// <summary>
        /// Column 1 gets the primary goal, and columns 2 to 4 take the first three goals OtherGoal
        /// yields, in that order. Relies on OtherGoal yielding at least three goals, since the
        /// MoveNext results are not checked.
        /// </summary>
        private void MapGoalColumns()
        {
            MapGoalColumn(gridColumnGoal1, this.FPrimaryGoal, true);

            using (System.Collections.Generic.IEnumerator<Goal> en = SQLWorkloadUtil.OtherGoal(this.FPrimaryGoal).GetEnumerator())
            {
                en.MoveNext(); MapGoalColumn(gridColumnGoal2, en.Current, false);
                en.MoveNext(); MapGoalColumn(gridColumnGoal3, en.Current, false);
                en.MoveNext(); MapGoalColumn(gridColumnGoal4, en.Current, false);
            }
        }

        private void MapGoalColumn(DevExpress.XtraGrid.Columns.GridColumn gc, Goal goal, bool isPrimary)
        {
            // The caption shows the goal text, the Tag carries the Goal for the unbound handler
            // and the time-goal lookup in Populate, and the header font marks the primary goal.
            gc.Caption = goal.ToDisplayText();
            gc.Tag = goal;
            gc.AppearanceHeader.Font = isPrimary ? SQLWorkloadDraw.FontBold : SQLWorkloadDraw.FontNormal;
        }

        #region grid

        /// <summary>
        /// Applies the navigate look to the name column first. For a gen with purged details, the
        /// name cell is then redrawn in the normal font, black on white and highlight text on any
        /// other background, so it no longer looks like a link. For every other cell of a gen,
        /// Handled is set back to false.
        /// </summary>
        private void devExpressGridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            Gen gen = this.devExpressGridView1.GetRow(e.RowHandle) as Gen;

            GridCustomDrawCell(this.devExpressGridView1, e);

            if (gen != null)
            {
                if (gen.DetailsPurged && e.Column == this.gridColumnName)
                {
                    e.Appearance.Font = FontNormal;
                    e.Appearance.ForeColor = (e.Appearance.BackColor != Color.White) ? SystemColors.HighlightText : Color.Black;
                }
                else
                {
                    e.Handled = false;
                }
            }
        }

        /// <summary>Show the navigate bitmap and link color for cells that support it.</summary>
        private void GridCustomDrawCell(DevExpressGridView gv, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Negative row handles are not data rows and get no navigate drawing.
            if (e.RowHandle >= 0 && IsNavigateColumn(e.Column))
                SQLWorkloadDraw.DrawNavigateColumn(gv, e);
        }

        /// <summary>
        /// KeyDown and GridCustomDrawCell use this test, but the mouse handlers compare with
        /// gridColumnName directly, so changing the link column means changing both.
        /// </summary>
        private bool IsNavigateColumn(DevExpress.XtraGrid.Columns.GridColumn gc)
        {
            return gc == this.gridColumnName;
        }

        /// <summary>
        /// Leaves Value untouched for rows that are not gens and for columns not listed here.
        /// </summary>
        private void devExpressGridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            Gen gen = e.Row as Gen;

            if (gen != null)
            {
                if (e.Column == this.gridColumnName)
                {
                    e.Value = gen.DisplayName();
                }
                else if (e.Column == this.gridColumnGoal1 || e.Column == this.gridColumnGoal2 || e.Column == this.gridColumnGoal3 || e.Column == this.gridColumnGoal4)
                {
                    // The goal comes from the column's Tag, so after Populate the same column can
                    // show a different goal for a different primary goal.
                    e.Value = SQLWorkloadString.PercentString(gen.GetReduceValue((Goal)e.Column.Tag));
                }
                else if (e.Column == this.gridColumnIndexCount)
                {
                    e.Value = gen.Counters.Index;
                }
            }
        }

        private void devExpressGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests the current screen position rather than the event's coordinates.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = UIAUtil.HitInfo(sender as DevExpress.XtraGrid.Views.Grid.GridView, Control.MousePosition);
            Gen gen = this.devExpressGridView1.GetRow(hitInfo.RowHandle) as Gen;

            // The hand cursor appears only where a click would open something: the name cell of a
            // real gen whose details are not purged.
            if (gen != null && !gen.DetailsPurged && hitInfo.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow && hitInfo.Column == this.gridColumnName)
            {
                this.devExpressGridControl1.Cursor = Cursors.Hand;
            }
            else
            {
                this.devExpressGridControl1.Cursor = Cursors.Default;
            }
        }

        private void devExpressGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = UIAUtil.HitInfo(sender as DevExpress.XtraGrid.Views.Grid.GridView, Control.MousePosition);

            // A left click anywhere in the name column tries to open the row; ViewGen ignores
            // handles that have no gen.
            if (e.Button == MouseButtons.Left && hitInfo.Column == this.gridColumnName)
                ViewGen(hitInfo.RowHandle);
        }

        /// <summary>
        /// Shared by the mouse and keyboard paths. Does nothing when the handle has no Gen row,
        /// when the details are purged, or when nobody listens.
        /// </summary>
        private void ViewGen(int rowHandle)
        {
            Gen gen = this.devExpressGridView1.GetRow(rowHandle) as Gen;

            if (gen != null)
            {
                if (!gen.DetailsPurged && this.OnViewDetail != null)
                {
                    this.OnViewDetail(gen);
                }
            }
        }

        private void devExpressGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Space with no modifiers on a data row's name cell opens that row, the same as a
            // click.
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Space && IsNavigateColumn(this.devExpressGridView1.FocusedColumn) && this.devExpressGridView1.IsDataRow(this.devExpressGridView1.FocusedRowHandle))
            {
                ViewGen(this.devExpressGridView1.FocusedRowHandle);
            }
        }

        #endregion

        /// <summary>
        /// Sorts the name column by result time instead of text; for example, 500 and 200 ticks
        /// give Sign(300), which is 1. The designer sets this column to sort descending, so the
        /// largest result time comes first. Other columns keep the grid's default sort because
        /// Handled stays false.
        /// </summary>
        private void devExpressGridView1_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e.Column == this.gridColumnName)
            {
                e.Handled = true;

                Gen gen1 = e.RowObject1 as Gen;
                Gen gen2 = e.RowObject2 as Gen;

                e.Result = Math.Sign(gen1.ResultTime.Ticks - gen2.ResultTime.Ticks);
            }
        }

        /// <summary>
        /// Opens the focused row whatever column has focus. It is also the form's AcceptButton, so
        /// Enter does the same.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            Gen gen = this.devExpressGridView1.GetRow(this.devExpressGridView1.FocusedRowHandle) as Gen;

            if (gen != null)
            {
                if (!gen.DetailsPurged && this.OnViewDetail != null)
                {
                    this.OnViewDetail(gen);
                }
            }
        }

        private void devExpressGridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, pumGenList, Control.MousePosition, false, false);
        }

        private void frmGenList_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenList));
            this.devExpressGridControl1 = new Quest.Tuning.Common.DevExpressGridControl();
            this.devExpressGridView1 = new Quest.Tuning.Common.DevExpressGridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIndexCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnGoal1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnGoal2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnGoal3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnGoal4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnOpen = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.btnCancel = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
            this.pumGenList = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressGridView1)).BeginInit();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pumGenList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // devExpressGridControl1
            // 
            resources.ApplyResources(this.devExpressGridControl1, "devExpressGridControl1");
            this.devExpressGridControl1.MainView = this.devExpressGridView1;
            this.devExpressGridControl1.Name = "devExpressGridControl1";
            this.devExpressGridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.devExpressGridView1});
            // 
            // devExpressGridView1
            // 
            this.devExpressGridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnIndexCount,
            this.gridColumnGoal1,
            this.gridColumnGoal2,
            this.gridColumnGoal3,
            this.gridColumnGoal4});
            this.devExpressGridView1.GridControl = this.devExpressGridControl1;
            this.devExpressGridView1.Name = "devExpressGridView1";
            this.devExpressGridView1.OptionsBehavior.Editable = false;
            this.devExpressGridView1.OptionsBehavior.ReadOnly = true;
            this.devExpressGridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.devExpressGridView1.OptionsView.ColumnAutoWidth = true;
            this.devExpressGridView1.OptionsView.ShowIndicator = false;
            this.devExpressGridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Descending)});
            this.devExpressGridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.devExpressGridView1_CustomDrawCell);
            this.devExpressGridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.devExpressGridView1_PopupMenuShowing);
            this.devExpressGridView1.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.devExpressGridView1_CustomColumnSort);
            this.devExpressGridView1.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.devExpressGridView1_CustomUnboundColumnData);
            this.devExpressGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.devExpressGridView1_KeyDown);
            this.devExpressGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.devExpressGridView1_MouseUp);
            this.devExpressGridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.devExpressGridView1_MouseMove);
            // 
            // gridColumnName
            // 
            resources.ApplyResources(this.gridColumnName, "gridColumnName");
            this.gridColumnName.FieldName = "gridColumnName";
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.gridColumnName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridColumnIndexCount
            // 
            this.gridColumnIndexCount.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnIndexCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.gridColumnIndexCount, "gridColumnIndexCount");
            this.gridColumnIndexCount.FieldName = "gridColumnIndexCount";
            this.gridColumnIndexCount.Name = "gridColumnIndexCount";
            this.gridColumnIndexCount.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            // 
            // gridColumnGoal1
            // 
            resources.ApplyResources(this.gridColumnGoal1, "gridColumnGoal1");
            this.gridColumnGoal1.FieldName = "gridColumnGoal1";
            this.gridColumnGoal1.Name = "gridColumnGoal1";
            this.gridColumnGoal1.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridColumnGoal2
            // 
            resources.ApplyResources(this.gridColumnGoal2, "gridColumnGoal2");
            this.gridColumnGoal2.FieldName = "gridColumnGoal2";
            this.gridColumnGoal2.Name = "gridColumnGoal2";
            this.gridColumnGoal2.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridColumnGoal3
            // 
            resources.ApplyResources(this.gridColumnGoal3, "gridColumnGoal3");
            this.gridColumnGoal3.FieldName = "gridColumnGoal3";
            this.gridColumnGoal3.Name = "gridColumnGoal3";
            this.gridColumnGoal3.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // gridColumnGoal4
            // 
            resources.ApplyResources(this.gridColumnGoal4, "gridColumnGoal4");
            this.gridColumnGoal4.FieldName = "gridColumnGoal4";
            this.gridColumnGoal4.Name = "gridColumnGoal4";
            this.gridColumnGoal4.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.AutosizeGroupID = "frmGenList";
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.AutosizeGroupID = "frmGenList";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.devExpressGridControl1, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 1);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCancel);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnOpen);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // pumGenList
            // 
            this.pumGenList.Manager = this.barManager1;
            this.pumGenList.Name = "pumGenList";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // frmGenList
            // 
            this.AcceptButton = this.btnOpen;
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frmGenList.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenList";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmGenList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.devExpressGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressGridView1)).EndInit();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pumGenList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Quest.Tuning.Common.DevExpressGridControl devExpressGridControl1;
        private Quest.Tuning.Common.DevExpressGridView devExpressGridView1;
        /// <summary>
        /// Unbound string column with custom sort, and the only link column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGoal1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGoal2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGoal3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGoal4;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnOpen;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCancel;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private DevExpress.XtraBars.PopupMenu pumGenList;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Shows gen.Counters.Index, right-aligned.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIndexCount;
    }
}
