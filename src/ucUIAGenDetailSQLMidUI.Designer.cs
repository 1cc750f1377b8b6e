namespace Quest.Tuning.Oracle.UIA
{
    partial class ucUIAGenDetailSQLMidUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUIAGenDetailSQLMidUI));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.ucExplainPlanOriginal = new Quest.Tuning.Common.ucExplainPlan();
            this.ucExplainPlanRecommended = new Quest.Tuning.Common.ucExplainPlan();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager();
            this.toolWindow1 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.toolWindow2 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.sqlTextEditorCtrl1 = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.toolWindow3 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.basePanel1 = new Quest.Tuning.Common.BasePanel();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.tblStat = new System.Windows.Forms.TableLayoutPanel();
            this.pnlStat = new DevExpress.XtraEditors.PanelControl();
            this.tblStatText = new System.Windows.Forms.TableLayoutPanel();
            this.tblProjection = new System.Windows.Forms.TableLayoutPanel();
            this.grdProjection = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewProjection = new Quest.Tuning.Common.DevExpressAdvBandedGridView();
            this.grdBandProject = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.grdColStatisticsName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdColActualStatA = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdColActualStatB = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdColActualStatC = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lblProjectionTitle = new DevExpress.XtraEditors.LabelControl();
            this.grdPreProjection = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewPreProjection = new Quest.Tuning.Common.DevExpressAdvBandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.grdColPreStatisticsName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdColPreActualStatA = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdColPreActualStatB = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.grdColPreActualStatC = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.lblProjectionWarning = new DevExpress.XtraEditors.LabelControl();
            this.ucStatChart1 = new Quest.Tuning.SQLWorkload.ucStatChart();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.tlwIndex = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.grdOtherIndexInformation = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewOtherIndexInformation = new Quest.Tuning.Common.DevExpressGridView();
            this.grdColIndexID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexTable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.hlpUIAGenDetailSQL = new System.Windows.Forms.HelpProvider();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.toolWindow1.SuspendLayout();
            this.toolWindow2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.toolWindow3.SuspendLayout();
            this.basePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.tblStat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStat)).BeginInit();
            this.pnlStat.SuspendLayout();
            this.tblStatText.SuspendLayout();
            this.tblProjection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewProjection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPreProjection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewPreProjection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.tlwIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOtherIndexInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOtherIndexInformation)).BeginInit();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.LookAndFeel.SkinName = "Blue";
            this.splitContainerControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.ucExplainPlanOriginal);
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel2.Controls.Add(this.ucExplainPlanRecommended);
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.hlpUIAGenDetailSQL.SetShowHelp(this.splitContainerControl1, ((bool)(resources.GetObject("splitContainerControl1.ShowHelp"))));
            this.splitContainerControl1.SplitterPosition = 534;
            // 
            // ucExplainPlanOriginal
            // 
            this.ucExplainPlanOriginal.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucExplainPlanOriginal.Appearance.BackColor")));
            this.ucExplainPlanOriginal.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucExplainPlanOriginal, "ucExplainPlanOriginal");
            this.ucExplainPlanOriginal.ForceShowActualStatComparisonButton = false;
            this.ucExplainPlanOriginal.Name = "ucExplainPlanOriginal";
            this.ucExplainPlanOriginal.ShowAllPlanTablesButton = false;
            this.ucExplainPlanOriginal.ShowAllPlanTablesChecked = false;
            this.hlpUIAGenDetailSQL.SetShowHelp(this.ucExplainPlanOriginal, ((bool)(resources.GetObject("ucExplainPlanOriginal.ShowHelp"))));
            // 
            // ucExplainPlanRecommended
            // 
            this.ucExplainPlanRecommended.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucExplainPlanRecommended.Appearance.BackColor")));
            this.ucExplainPlanRecommended.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucExplainPlanRecommended, "ucExplainPlanRecommended");
            this.ucExplainPlanRecommended.ForceShowActualStatComparisonButton = false;
            this.ucExplainPlanRecommended.Name = "ucExplainPlanRecommended";
            this.ucExplainPlanRecommended.ShowAllPlanTablesButton = false;
            this.ucExplainPlanRecommended.ShowAllPlanTablesChecked = false;
            this.hlpUIAGenDetailSQL.SetShowHelp(this.ucExplainPlanRecommended, ((bool)(resources.GetObject("ucExplainPlanRecommended.ShowHelp"))));
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.ToolWindowInner;
            this.dockManager1.HostContainerControl = this;
            // 
            // toolWindow1
            // 
            this.toolWindow1.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow1.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow1.Controls.Add(this.splitContainerControl1);
            resources.ApplyResources(this.toolWindow1, "toolWindow1");
            this.toolWindow1.DockedSize = new System.Drawing.Size(277, 335);
            this.toolWindow1.DockManager = this.dockManager1;
            this.toolWindow1.Key = "Plans";
            this.toolWindow1.Name = "toolWindow1";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.toolWindow1, ((bool)(resources.GetObject("toolWindow1.ShowHelp"))));
            // 
            // toolWindow2
            // 
            this.toolWindow2.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.toolWindow2, "toolWindow2");
            this.toolWindow2.DockedSize = new System.Drawing.Size(537, 230);
            this.toolWindow2.DockManager = this.dockManager1;
            this.toolWindow2.Key = "SQLText";
            this.toolWindow2.Name = "toolWindow2";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.toolWindow2, ((bool)(resources.GetObject("toolWindow2.ShowHelp"))));
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.sqlTextEditorCtrl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.panelControl1, ((bool)(resources.GetObject("panelControl1.ShowHelp"))));
            // 
            // sqlTextEditorCtrl1
            // 
            resources.ApplyResources(this.sqlTextEditorCtrl1, "sqlTextEditorCtrl1");
            this.sqlTextEditorCtrl1.Modified = false;
            this.sqlTextEditorCtrl1.Name = "sqlTextEditorCtrl1";
            this.sqlTextEditorCtrl1.ReadOnly = true;
            this.hlpUIAGenDetailSQL.SetShowHelp(this.sqlTextEditorCtrl1, ((bool)(resources.GetObject("sqlTextEditorCtrl1.ShowHelp"))));
            this.sqlTextEditorCtrl1.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlTextEditorCtrl1.ShowOptimizeBatchMenuItem = true;
            this.sqlTextEditorCtrl1.ShowOptimizeGroupMenuItem = true;
            this.sqlTextEditorCtrl1.ShowOptimizeInQueueBtn = true;
            this.sqlTextEditorCtrl1.ShowOptimizeInSQLabBtn = true;
            this.sqlTextEditorCtrl1.ShowSavetoRepositoryBtn = false;
            this.sqlTextEditorCtrl1.ShowToolBar = true;
            this.sqlTextEditorCtrl1.SQLText = "";
            this.sqlTextEditorCtrl1.OnClickOptimizeInOptimizationQueueBtn += new Quest.Tuning.Common.WizardCommonBtnEventHandler(this.sqlTextEditorCtrl1_OnClickOptimizeInOptimizationQueueBtn);
            this.sqlTextEditorCtrl1.OnClickOptimizeInSQLabBtn += new Quest.Tuning.Common.WizardCommonBtnEventHandler(this.sqlTextEditorCtrl1_OnClickOptimizeInSQLabBtn);
            this.sqlTextEditorCtrl1.OnClickOptimizeInSQLabBaselineBtn += new Quest.Tuning.Common.WizardCommonBtnEventHandler(this.sqlTextEditorCtrl1_OnClickOptimizeInSQLabBaselineBtn);
            // 
            // toolWindow3
            // 
            this.toolWindow3.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow3.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow3.Controls.Add(this.basePanel1);
            resources.ApplyResources(this.toolWindow3, "toolWindow3");
            this.toolWindow3.DockedSize = new System.Drawing.Size(277, 335);
            this.toolWindow3.DockManager = this.dockManager1;
            this.toolWindow3.Key = "Statistics";
            this.toolWindow3.Name = "toolWindow3";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.toolWindow3, ((bool)(resources.GetObject("toolWindow3.ShowHelp"))));
            // 
            // basePanel1
            // 
            resources.ApplyResources(this.basePanel1, "basePanel1");
            this.basePanel1.BackColor = System.Drawing.Color.Transparent;
            this.basePanel1.Controls.Add(this.panelControl3);
            this.basePanel1.Name = "basePanel1";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.basePanel1, ((bool)(resources.GetObject("basePanel1.ShowHelp"))));
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl3.Appearance.BackColor")));
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.tblStat);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.panelControl3, ((bool)(resources.GetObject("panelControl3.ShowHelp"))));
            // 
            // tblStat
            // 
            resources.ApplyResources(this.tblStat, "tblStat");
            this.tblStat.Controls.Add(this.pnlStat, 1, 0);
            this.tblStat.Controls.Add(this.ucStatChart1, 0, 0);
            this.tblStat.Name = "tblStat";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.tblStat, ((bool)(resources.GetObject("tblStat.ShowHelp"))));
            // 
            // pnlStat
            // 
            this.pnlStat.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlStat.Appearance.BackColor")));
            this.pnlStat.Appearance.Options.UseBackColor = true;
            this.pnlStat.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlStat.Controls.Add(this.tblStatText);
            resources.ApplyResources(this.pnlStat, "pnlStat");
            this.pnlStat.Name = "pnlStat";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.pnlStat, ((bool)(resources.GetObject("pnlStat.ShowHelp"))));
            // 
            // tblStatText
            // 
            resources.ApplyResources(this.tblStatText, "tblStatText");
            this.tblStatText.Controls.Add(this.tblProjection, 0, 0);
            this.tblStatText.Name = "tblStatText";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.tblStatText, ((bool)(resources.GetObject("tblStatText.ShowHelp"))));
            // 
            // tblProjection
            // 
            resources.ApplyResources(this.tblProjection, "tblProjection");
            this.tblProjection.Controls.Add(this.grdProjection, 0, 1);
            this.tblProjection.Controls.Add(this.lblProjectionTitle, 0, 0);
            this.tblProjection.Controls.Add(this.grdPreProjection, 0, 2);
            this.tblProjection.Controls.Add(this.lblProjectionWarning, 0, 3);
            this.tblProjection.Name = "tblProjection";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.tblProjection, ((bool)(resources.GetObject("tblProjection.ShowHelp"))));
            // 
            // grdProjection
            // 
            resources.ApplyResources(this.grdProjection, "grdProjection");
            this.grdProjection.MainView = this.grdViewProjection;
            this.grdProjection.MenuManager = this.barManager1;
            this.grdProjection.Name = "grdProjection";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.grdProjection, ((bool)(resources.GetObject("grdProjection.ShowHelp"))));
            this.grdProjection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewProjection});
            // 
            // grdViewProjection
            // 
            this.grdViewProjection.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.grdBandProject});
            this.grdViewProjection.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.grdViewProjection.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.grdColStatisticsName,
            this.grdColActualStatA,
            this.grdColActualStatB,
            this.grdColActualStatC});
            this.grdViewProjection.GridControl = this.grdProjection;
            this.grdViewProjection.MustHasRowSelected = false;
            this.grdViewProjection.Name = "grdViewProjection";
            this.grdViewProjection.OptionsBehavior.Editable = false;
            this.grdViewProjection.OptionsBehavior.ReadOnly = true;
            this.grdViewProjection.OptionsCustomization.AllowBandMoving = false;
            this.grdViewProjection.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewProjection.OptionsCustomization.AllowFilter = false;
            this.grdViewProjection.OptionsCustomization.AllowGroup = false;
            this.grdViewProjection.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdViewProjection.OptionsCustomization.AllowSort = false;
            this.grdViewProjection.OptionsMenu.EnableColumnMenu = false;
            this.grdViewProjection.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewProjection.OptionsView.ColumnAutoWidth = true;
            this.grdViewProjection.OptionsView.ShowIndicator = false;
            this.grdViewProjection.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.grdViewProjection_CustomUnboundColumnData);
            // 
            // grdBandProject
            // 
            this.grdBandProject.AppearanceHeader.Options.UseTextOptions = true;
            this.grdBandProject.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdBandProject, "grdBandProject");
            this.grdBandProject.Columns.Add(this.grdColStatisticsName);
            this.grdBandProject.Columns.Add(this.grdColActualStatA);
            this.grdBandProject.Columns.Add(this.grdColActualStatB);
            this.grdBandProject.Columns.Add(this.grdColActualStatC);
            this.grdBandProject.VisibleIndex = 0;
            // 
            // grdColStatisticsName
            // 
            this.grdColStatisticsName.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("grdColStatisticsName.AppearanceCell.BackColor")));
            this.grdColStatisticsName.AppearanceCell.Options.UseBackColor = true;
            this.grdColStatisticsName.AppearanceCell.Options.UseTextOptions = true;
            this.grdColStatisticsName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.grdColStatisticsName, "grdColStatisticsName");
            this.grdColStatisticsName.FieldName = "0";
            this.grdColStatisticsName.Name = "grdColStatisticsName";
            this.grdColStatisticsName.OptionsColumn.FixedWidth = true;
            this.grdColStatisticsName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // grdColActualStatA
            // 
            resources.ApplyResources(this.grdColActualStatA, "grdColActualStatA");
            this.grdColActualStatA.DisplayFormat.FormatString = "#,#0";
            this.grdColActualStatA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColActualStatA.FieldName = "1";
            this.grdColActualStatA.Name = "grdColActualStatA";
            this.grdColActualStatA.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // grdColActualStatB
            // 
            resources.ApplyResources(this.grdColActualStatB, "grdColActualStatB");
            this.grdColActualStatB.DisplayFormat.FormatString = "#,#0";
            this.grdColActualStatB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColActualStatB.FieldName = "2";
            this.grdColActualStatB.Name = "grdColActualStatB";
            this.grdColActualStatB.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // grdColActualStatC
            // 
            resources.ApplyResources(this.grdColActualStatC, "grdColActualStatC");
            this.grdColActualStatC.DisplayFormat.FormatString = "#,#0";
            this.grdColActualStatC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColActualStatC.FieldName = "3";
            this.grdColActualStatC.Name = "grdColActualStatC";
            this.grdColActualStatC.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.hlpUIAGenDetailSQL.SetShowHelp(this.barDockControlTop, ((bool)(resources.GetObject("barDockControlTop.ShowHelp"))));
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.hlpUIAGenDetailSQL.SetShowHelp(this.barDockControlBottom, ((bool)(resources.GetObject("barDockControlBottom.ShowHelp"))));
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.hlpUIAGenDetailSQL.SetShowHelp(this.barDockControlLeft, ((bool)(resources.GetObject("barDockControlLeft.ShowHelp"))));
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.hlpUIAGenDetailSQL.SetShowHelp(this.barDockControlRight, ((bool)(resources.GetObject("barDockControlRight.ShowHelp"))));
            // 
            // lblProjectionTitle
            // 
            resources.ApplyResources(this.lblProjectionTitle, "lblProjectionTitle");
            this.lblProjectionTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblProjectionTitle.Appearance.Font")));
            this.lblProjectionTitle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblProjectionTitle.Appearance.ForeColor")));
            this.lblProjectionTitle.Name = "lblProjectionTitle";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.lblProjectionTitle, ((bool)(resources.GetObject("lblProjectionTitle.ShowHelp"))));
            // 
            // grdPreProjection
            // 
            resources.ApplyResources(this.grdPreProjection, "grdPreProjection");
            this.grdPreProjection.MainView = this.grdViewPreProjection;
            this.grdPreProjection.MenuManager = this.barManager1;
            this.grdPreProjection.Name = "grdPreProjection";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.grdPreProjection, ((bool)(resources.GetObject("grdPreProjection.ShowHelp"))));
            this.grdPreProjection.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewPreProjection});
            // 
            // grdViewPreProjection
            // 
            this.grdViewPreProjection.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1});
            this.grdViewPreProjection.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.grdViewPreProjection.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.grdColPreStatisticsName,
            this.grdColPreActualStatA,
            this.grdColPreActualStatB,
            this.grdColPreActualStatC});
            this.grdViewPreProjection.GridControl = this.grdPreProjection;
            this.grdViewPreProjection.MustHasRowSelected = false;
            this.grdViewPreProjection.Name = "grdViewPreProjection";
            this.grdViewPreProjection.OptionsBehavior.Editable = false;
            this.grdViewPreProjection.OptionsBehavior.ReadOnly = true;
            this.grdViewPreProjection.OptionsCustomization.AllowBandMoving = false;
            this.grdViewPreProjection.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewPreProjection.OptionsCustomization.AllowFilter = false;
            this.grdViewPreProjection.OptionsCustomization.AllowGroup = false;
            this.grdViewPreProjection.OptionsCustomization.AllowQuickHideColumns = false;
            this.grdViewPreProjection.OptionsCustomization.AllowSort = false;
            this.grdViewPreProjection.OptionsMenu.EnableColumnMenu = false;
            this.grdViewPreProjection.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewPreProjection.OptionsView.ColumnAutoWidth = true;
            this.grdViewPreProjection.OptionsView.ShowIndicator = false;
            this.grdViewPreProjection.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.grdViewPreProjection_CustomUnboundColumnData);
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridBand1, "gridBand1");
            this.gridBand1.Columns.Add(this.grdColPreStatisticsName);
            this.gridBand1.Columns.Add(this.grdColPreActualStatA);
            this.gridBand1.Columns.Add(this.grdColPreActualStatB);
            this.gridBand1.Columns.Add(this.grdColPreActualStatC);
            this.gridBand1.VisibleIndex = 0;
            // 
            // grdColPreStatisticsName
            // 
            this.grdColPreStatisticsName.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("grdColPreStatisticsName.AppearanceCell.BackColor")));
            this.grdColPreStatisticsName.AppearanceCell.Options.UseBackColor = true;
            this.grdColPreStatisticsName.AppearanceCell.Options.UseTextOptions = true;
            this.grdColPreStatisticsName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.grdColPreStatisticsName, "grdColPreStatisticsName");
            this.grdColPreStatisticsName.FieldName = "0";
            this.grdColPreStatisticsName.Name = "grdColPreStatisticsName";
            this.grdColPreStatisticsName.OptionsColumn.FixedWidth = true;
            this.grdColPreStatisticsName.UnboundType = DevExpress.Data.UnboundColumnType.String;
            // 
            // grdColPreActualStatA
            // 
            resources.ApplyResources(this.grdColPreActualStatA, "grdColPreActualStatA");
            this.grdColPreActualStatA.DisplayFormat.FormatString = "n";
            this.grdColPreActualStatA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColPreActualStatA.FieldName = "1";
            this.grdColPreActualStatA.Name = "grdColPreActualStatA";
            this.grdColPreActualStatA.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // grdColPreActualStatB
            // 
            resources.ApplyResources(this.grdColPreActualStatB, "grdColPreActualStatB");
            this.grdColPreActualStatB.DisplayFormat.FormatString = "n";
            this.grdColPreActualStatB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColPreActualStatB.FieldName = "2";
            this.grdColPreActualStatB.Name = "grdColPreActualStatB";
            this.grdColPreActualStatB.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // grdColPreActualStatC
            // 
            resources.ApplyResources(this.grdColPreActualStatC, "grdColPreActualStatC");
            this.grdColPreActualStatC.DisplayFormat.FormatString = "n";
            this.grdColPreActualStatC.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColPreActualStatC.FieldName = "3";
            this.grdColPreActualStatC.Name = "grdColPreActualStatC";
            this.grdColPreActualStatC.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // lblProjectionWarning
            // 
            this.lblProjectionWarning.AutoEllipsis = true;
            resources.ApplyResources(this.lblProjectionWarning, "lblProjectionWarning");
            this.lblProjectionWarning.Name = "lblProjectionWarning";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.lblProjectionWarning, ((bool)(resources.GetObject("lblProjectionWarning.ShowHelp"))));
            // 
            // ucStatChart1
            // 
            this.ucStatChart1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucStatChart1.Appearance.BackColor")));
            this.ucStatChart1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucStatChart1, "ucStatChart1");
            this.ucStatChart1.ChartPadding = new System.Windows.Forms.Padding(5);
            this.ucStatChart1.Name = "ucStatChart1";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.ucStatChart1, ((bool)(resources.GetObject("ucStatChart1.ShowHelp"))));
            this.ucStatChart1.SummaryChartMode = Quest.Tuning.SQLWorkload.SummaryChartMode.Normal;
            this.ucStatChart1.TopPanelMinHeight = 0;
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // tlwIndex
            // 
            this.tlwIndex.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwIndex.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwIndex.Controls.Add(this.panelControl2);
            resources.ApplyResources(this.tlwIndex, "tlwIndex");
            this.tlwIndex.DockedSize = new System.Drawing.Size(617, 340);
            this.tlwIndex.DockManager = this.dockManager1;
            this.tlwIndex.Key = "Indexes";
            this.tlwIndex.Name = "tlwIndex";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.tlwIndex, ((bool)(resources.GetObject("tlwIndex.ShowHelp"))));
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl2.Appearance.BackColor")));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.grdOtherIndexInformation);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.panelControl2, ((bool)(resources.GetObject("panelControl2.ShowHelp"))));
            // 
            // grdOtherIndexInformation
            // 
            resources.ApplyResources(this.grdOtherIndexInformation, "grdOtherIndexInformation");
            this.grdOtherIndexInformation.MainView = this.grdViewOtherIndexInformation;
            this.grdOtherIndexInformation.MenuManager = this.barManager1;
            this.grdOtherIndexInformation.Name = "grdOtherIndexInformation";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.grdOtherIndexInformation, ((bool)(resources.GetObject("grdOtherIndexInformation.ShowHelp"))));
            this.grdOtherIndexInformation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdViewOtherIndexInformation});
            this.grdOtherIndexInformation.QA_FireActionEvent += new Quest.Tuning.Common.QA_FireActionEventHandler(this.grdOtherIndexInformation_QA_FireActionEvent);
            // 
            // grdViewOtherIndexInformation
            // 
            this.grdViewOtherIndexInformation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColIndexID,
            this.grdColIndexCategory,
            this.grdColIndexName,
            this.grdColIndexTable,
            this.grdColIndexType,
            this.grdColIndexColumn});
            this.grdViewOtherIndexInformation.GridControl = this.grdOtherIndexInformation;
            this.grdViewOtherIndexInformation.GroupCount = 1;
            this.grdViewOtherIndexInformation.Name = "grdViewOtherIndexInformation";
            this.grdViewOtherIndexInformation.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewOtherIndexInformation.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewOtherIndexInformation.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grdViewOtherIndexInformation.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Office2003;
            this.grdViewOtherIndexInformation.OptionsView.ShowColumnHeaders = false;
            this.grdViewOtherIndexInformation.OptionsView.ShowGroupedColumns = true;
            this.grdViewOtherIndexInformation.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grdViewOtherIndexInformation.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewOtherIndexInformation.OptionsView.ShowIndicator = false;
            this.grdViewOtherIndexInformation.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewOtherIndexInformation.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdColIndexCategory, DevExpress.Data.ColumnSortOrder.Descending)});
            this.grdViewOtherIndexInformation.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewOtherIndexInformation_CustomDrawCell);
            this.grdViewOtherIndexInformation.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdViewOtherIndexInformation_CustomDrawGroupRow);
            this.grdViewOtherIndexInformation.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.grdViewOtherIndexInformation_CalcRowHeight);
            this.grdViewOtherIndexInformation.GroupRowCollapsing += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.grdViewOtherIndexInformation_GroupRowCollapsing);
            this.grdViewOtherIndexInformation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdViewOtherIndexInformation_KeyUp);
            this.grdViewOtherIndexInformation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdViewOtherIndexInformation_MouseUp);
            this.grdViewOtherIndexInformation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewOtherIndexInformation_MouseMove);
            this.grdViewOtherIndexInformation.MouseLeave += new System.EventHandler(this.grdViewOtherIndexInformation_MouseLeave);
            // 
            // grdColIndexID
            // 
            resources.ApplyResources(this.grdColIndexID, "grdColIndexID");
            this.grdColIndexID.FieldName = "IndexID";
            this.grdColIndexID.Name = "grdColIndexID";
            this.grdColIndexID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdColIndexCategory
            // 
            this.grdColIndexCategory.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("grdColIndexCategory.AppearanceCell.Font")));
            this.grdColIndexCategory.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdColIndexCategory.AppearanceCell.ForeColor")));
            this.grdColIndexCategory.AppearanceCell.Options.UseFont = true;
            this.grdColIndexCategory.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.grdColIndexCategory, "grdColIndexCategory");
            this.grdColIndexCategory.FieldName = "IndexCategory";
            this.grdColIndexCategory.Name = "grdColIndexCategory";
            this.grdColIndexCategory.OptionsColumn.AllowEdit = false;
            this.grdColIndexCategory.OptionsColumn.ReadOnly = true;
            // 
            // grdColIndexName
            // 
            this.grdColIndexName.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdColIndexName.AppearanceCell.ForeColor")));
            this.grdColIndexName.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.grdColIndexName, "grdColIndexName");
            this.grdColIndexName.FieldName = "IndexName";
            this.grdColIndexName.Name = "grdColIndexName";
            this.grdColIndexName.OptionsColumn.AllowEdit = false;
            this.grdColIndexName.OptionsColumn.ReadOnly = true;
            // 
            // grdColIndexTable
            // 
            resources.ApplyResources(this.grdColIndexTable, "grdColIndexTable");
            this.grdColIndexTable.FieldName = "IndexTable";
            this.grdColIndexTable.Name = "grdColIndexTable";
            this.grdColIndexTable.OptionsColumn.AllowEdit = false;
            this.grdColIndexTable.OptionsColumn.ReadOnly = true;
            // 
            // grdColIndexType
            // 
            resources.ApplyResources(this.grdColIndexType, "grdColIndexType");
            this.grdColIndexType.FieldName = "IndexType";
            this.grdColIndexType.Name = "grdColIndexType";
            this.grdColIndexType.OptionsColumn.AllowEdit = false;
            this.grdColIndexType.OptionsColumn.ReadOnly = true;
            // 
            // grdColIndexColumn
            // 
            resources.ApplyResources(this.grdColIndexColumn, "grdColIndexColumn");
            this.grdColIndexColumn.FieldName = "IndexColumn";
            this.grdColIndexColumn.Name = "grdColIndexColumn";
            this.grdColIndexColumn.OptionsColumn.AllowEdit = false;
            this.grdColIndexColumn.OptionsColumn.ReadOnly = true;
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.toolWindow2);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.toolWindowContainer1, ((bool)(resources.GetObject("toolWindowContainer1.ShowHelp"))));
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwIndex);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.toolWindowContainer2, ((bool)(resources.GetObject("toolWindowContainer2.ShowHelp"))));
            // 
            // toolWindowContainer3
            // 
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            this.hlpUIAGenDetailSQL.SetShowHelp(this.toolWindowContainer3, ((bool)(resources.GetObject("toolWindowContainer3.ShowHelp"))));
            this.toolWindowContainer3.Controls.Add(this.toolWindow3);
            this.toolWindowContainer3.Controls.Add(this.toolWindow1);
            // 
            // autoHideTabStripPanel1
            // 
            this.autoHideTabStripPanel1.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel1, "autoHideTabStripPanel1");
            this.autoHideTabStripPanel1.DockManager = this.dockManager1;
            this.autoHideTabStripPanel1.Name = "autoHideTabStripPanel1";
            // 
            // autoHideContainer1
            // 
            this.autoHideContainer1.AutoHideTabStripPanel = this.autoHideTabStripPanel1;
            this.autoHideContainer1.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer1, "autoHideContainer1");
            this.autoHideContainer1.Name = "autoHideContainer1";
            // 
            // autoHideTabStripPanel2
            // 
            this.autoHideTabStripPanel2.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel2, "autoHideTabStripPanel2");
            this.autoHideTabStripPanel2.DockManager = this.dockManager1;
            this.autoHideTabStripPanel2.Name = "autoHideTabStripPanel2";
            // 
            // autoHideContainer2
            // 
            this.autoHideContainer2.AutoHideTabStripPanel = this.autoHideTabStripPanel2;
            this.autoHideContainer2.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer2, "autoHideContainer2");
            this.autoHideContainer2.Name = "autoHideContainer2";
            // 
            // autoHideTabStripPanel3
            // 
            this.autoHideTabStripPanel3.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel3, "autoHideTabStripPanel3");
            this.autoHideTabStripPanel3.DockManager = this.dockManager1;
            this.autoHideTabStripPanel3.Name = "autoHideTabStripPanel3";
            // 
            // autoHideContainer3
            // 
            this.autoHideContainer3.AutoHideTabStripPanel = this.autoHideTabStripPanel3;
            this.autoHideContainer3.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer3, "autoHideContainer3");
            this.autoHideContainer3.Name = "autoHideContainer3";
            // 
            // autoHideTabStripPanel4
            // 
            this.autoHideTabStripPanel4.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel4, "autoHideTabStripPanel4");
            this.autoHideTabStripPanel4.DockManager = this.dockManager1;
            this.autoHideTabStripPanel4.Name = "autoHideTabStripPanel4";
            // 
            // autoHideContainer4
            // 
            this.autoHideContainer4.AutoHideTabStripPanel = this.autoHideTabStripPanel4;
            this.autoHideContainer4.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer4, "autoHideContainer4");
            this.autoHideContainer4.Name = "autoHideContainer4";
            // 
            // ucUIAGenDetailSQLMidUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolWindowContainer2);
            this.Controls.Add(this.toolWindowContainer1);
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Controls.Add(this.toolWindowContainer3);
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucUIAGenDetailSQLMidUI";
            this.hlpUIAGenDetailSQL.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.toolWindow1.ResumeLayout(false);
            this.toolWindow2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.toolWindow3.ResumeLayout(false);
            this.basePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.tblStat.ResumeLayout(false);
            this.tblStat.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStat)).EndInit();
            this.pnlStat.ResumeLayout(false);
            this.tblStatText.ResumeLayout(false);
            this.tblProjection.ResumeLayout(false);
            this.tblProjection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProjection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewProjection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPreProjection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewPreProjection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.tlwIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOtherIndexInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOtherIndexInformation)).EndInit();
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow3;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwIndex;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private Quest.Tuning.Common.ucExplainPlan ucExplainPlanOriginal;
        private Quest.Tuning.Common.ucExplainPlan ucExplainPlanRecommended;
        private Quest.Tuning.Common.DevExpressGridControl grdOtherIndexInformation;
        private Quest.Tuning.Common.DevExpressGridView grdViewOtherIndexInformation;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexCategory;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexTable;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexColumn;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexType;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexID;
        private System.Windows.Forms.TableLayoutPanel tblStat;
        private DevExpress.XtraEditors.PanelControl pnlStat;
        private System.Windows.Forms.TableLayoutPanel tblStatText;
        private System.Windows.Forms.TableLayoutPanel tblProjection;
        private Quest.Tuning.Common.DevExpressGridControl grdProjection;
        private Quest.Tuning.Common.DevExpressAdvBandedGridView grdViewProjection;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColStatisticsName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColActualStatA;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColActualStatB;
        private DevExpress.XtraEditors.LabelControl lblProjectionTitle;
        private Quest.Tuning.Common.SQLTextEditorCtrl sqlTextEditorCtrl1;
        private Quest.Tuning.SQLWorkload.ucStatChart ucStatChart1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColActualStatC;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand grdBandProject;
        private Quest.Tuning.Common.DevExpressGridControl grdPreProjection;
        private Quest.Tuning.Common.DevExpressAdvBandedGridView grdViewPreProjection;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColPreStatisticsName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColPreActualStatA;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColPreActualStatB;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn grdColPreActualStatC;
        private DevExpress.XtraEditors.LabelControl lblProjectionWarning;
        private System.Windows.Forms.HelpProvider hlpUIAGenDetailSQL;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private Quest.Tuning.Common.BasePanel basePanel1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;
    }
}
