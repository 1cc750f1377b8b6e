namespace Quest.Tuning.Oracle.UIA
{
	partial class ucUIACollect
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			ActiproSoftware.UIStudio.TabStrip.Office2003DocumentWindowTabStripRenderer office2003DocumentWindowTabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.Office2003DocumentWindowTabStripRenderer(ActiproSoftware.Drawing.WindowsColorSchemeType.None);
			ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient1 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
			ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient2 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
			ActiproSoftware.UIStudio.TabStrip.Office2003ToolWindowTabStripRenderer office2003ToolWindowTabStripRenderer2 = new ActiproSoftware.UIStudio.TabStrip.Office2003ToolWindowTabStripRenderer(ActiproSoftware.Drawing.WindowsColorSchemeType.None);
			ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient3 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
			ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient4 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUIACollect));
			this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager(this.components);
			this.baseXtraUserControl1 = new Quest.Tuning.Common.BaseXtraUserControl();
			this.toolWindowContainer4 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			this.tlwParsedExplainPlan = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.ucExplainPlan1_ParsedPlan = new Quest.Tuning.Common.ucExplainPlan();
			this.toolWindow4 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.trlSQLStatistics = new Quest.Tuning.Common.DevExpressTreeList(this.components);
			this.colStatisticsName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colStatisticsValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.popupMenuSQLStatistics = new DevExpress.XtraBars.PopupMenu(this.components);
			this.barManagerSQLStatistics = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControl5 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl6 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl7 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl8 = new DevExpress.XtraBars.BarDockControl();
			this.tlwSQLInfo = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.ucHtmlSQLInfo1 = new Quest.Tuning.Oracle.Common.ucHtmlSQLInfo();
			this.toolWindowContainer5 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			this.toolWindow1 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.sqlTextEditorCtrl1 = new Quest.Tuning.Common.SQLTextEditorCtrl();
			this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			this.toolWindow3 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.gridControlSQL = new Quest.Tuning.Common.DevExpressGridControl();
			this.gridViewSQL = new Quest.Tuning.Common.DevExpressGridView();
			this.grdColSQLName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdColSQLType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdColShortSQLText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.grdColNumOfExe = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdColIgnore = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit_Ignore = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.grdColSQLStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdColNote = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pnlTop = new DevExpress.XtraEditors.PanelControl();
			this.rchEdt = new Quest.Tuning.Common.DevExpressRichTextEdit();
			this.repositoryItemComboBox_Ignore = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.pnlFooter = new DevExpress.XtraEditors.PanelControl();
			this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
			this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel(this.components);
			this.btnAbortPauseResume = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.marqueeAbortPause1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.btnSetSQLInUse = new DevExpress.XtraBars.BarButtonItem();
			this.btnSetSQLIgnore = new DevExpress.XtraBars.BarButtonItem();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.btnRestart = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.btnProcess = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.btnCriteria = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
			this.hlpUIASQLCollectMidUI = new System.Windows.Forms.HelpProvider();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
			this.baseXtraUserControl1.SuspendLayout();
			this.tlwParsedExplainPlan.SuspendLayout();
			this.toolWindow4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trlSQLStatistics)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSQLStatistics)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerSQLStatistics)).BeginInit();
			this.tlwSQLInfo.SuspendLayout();
			this.toolWindowContainer5.SuspendLayout();
			this.toolWindow1.SuspendLayout();
			this.toolWindowContainer3.SuspendLayout();
			this.toolWindow3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlSQL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSQL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Ignore)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
			this.pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Ignore)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlFooter)).BeginInit();
			this.pnlFooter.SuspendLayout();
			this.baseTableLayoutPanel1.SuspendLayout();
			this.vsFlowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.marqueeAbortPause1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			this.SuspendLayout();
			// 
			// dockManager1
			// 
			this.dockManager1.DefaultMdiWindowState = System.Windows.Forms.FormWindowState.Minimized;
			this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.TabbedMdi;
			this.dockManager1.HostContainerControl = this.baseXtraUserControl1;
			multiColorLinearGradient1.Angle = 90F;
			multiColorLinearGradient1.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			multiColorLinearGradient1.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
        new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(224)))), ((int)(((byte)(255))))), 0.5F)};
			multiColorLinearGradient1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			office2003DocumentWindowTabStripRenderer1.TabStripButtonHotBackgroundFill = multiColorLinearGradient1;
			multiColorLinearGradient2.Angle = 90F;
			multiColorLinearGradient2.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
			multiColorLinearGradient2.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
        new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255))))), 0.5F)};
			multiColorLinearGradient2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
			office2003DocumentWindowTabStripRenderer1.TabStripButtonHotPressedBackgroundFill = multiColorLinearGradient2;
			this.dockManager1.TabbedMdiContainerTabStripRenderer = office2003DocumentWindowTabStripRenderer1;
			multiColorLinearGradient3.Angle = 90F;
			multiColorLinearGradient3.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			multiColorLinearGradient3.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
        new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(224)))), ((int)(((byte)(255))))), 0.5F)};
			multiColorLinearGradient3.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			office2003ToolWindowTabStripRenderer2.TabStripButtonHotBackgroundFill = multiColorLinearGradient3;
			multiColorLinearGradient4.Angle = 90F;
			multiColorLinearGradient4.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
			multiColorLinearGradient4.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
        new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255))))), 0.5F)};
			multiColorLinearGradient4.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(209)))), ((int)(((byte)(255)))));
			office2003ToolWindowTabStripRenderer2.TabStripButtonHotPressedBackgroundFill = multiColorLinearGradient4;
			this.dockManager1.ToolWindowContainerTabStripRenderer = office2003ToolWindowTabStripRenderer2;
			// 
			// baseXtraUserControl1
			// 
			this.baseXtraUserControl1.Controls.Add(this.toolWindowContainer4);
			this.baseXtraUserControl1.Controls.Add(this.toolWindowContainer5);
			this.baseXtraUserControl1.Controls.Add(this.toolWindowContainer3);
			resources.ApplyResources(this.baseXtraUserControl1, "baseXtraUserControl1");
			this.baseXtraUserControl1.Name = "baseXtraUserControl1";
			// 
			// toolWindowContainer4
			// 
			resources.ApplyResources(this.toolWindowContainer4, "toolWindowContainer4");
			this.toolWindowContainer4.DockManager = this.dockManager1;
			this.toolWindowContainer4.Name = "toolWindowContainer4";
			this.toolWindowContainer4.Controls.Add(this.tlwParsedExplainPlan);
			this.toolWindowContainer4.Controls.Add(this.toolWindow4);
			this.toolWindowContainer4.Controls.Add(this.tlwSQLInfo);
			// 
			// tlwParsedExplainPlan
			// 
			this.tlwParsedExplainPlan.Controls.Add(this.ucExplainPlan1_ParsedPlan);
			resources.ApplyResources(this.tlwParsedExplainPlan, "tlwParsedExplainPlan");
			this.tlwParsedExplainPlan.DockedSize = new System.Drawing.Size(507, 293);
			this.tlwParsedExplainPlan.DockManager = this.dockManager1;
			this.tlwParsedExplainPlan.Key = "Plan";
			this.tlwParsedExplainPlan.Name = "tlwParsedExplainPlan";
			// 
			// ucExplainPlan1_ParsedPlan
			// 
			this.ucExplainPlan1_ParsedPlan.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucExplainPlan1_ParsedPlan.Appearance.BackColor")));
			this.ucExplainPlan1_ParsedPlan.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.ucExplainPlan1_ParsedPlan, "ucExplainPlan1_ParsedPlan");
			this.ucExplainPlan1_ParsedPlan.Name = "ucExplainPlan1_ParsedPlan";
			this.ucExplainPlan1_ParsedPlan.ShowAllPlanTablesButton = false;
			this.ucExplainPlan1_ParsedPlan.ShowAllPlanTablesChecked = false;
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.ucExplainPlan1_ParsedPlan, ((bool)(resources.GetObject("ucExplainPlan1_ParsedPlan.ShowHelp"))));
			this.ucExplainPlan1_ParsedPlan.Load += new System.EventHandler(this.Rc);
			// 
			// toolWindow4
			// 
			this.toolWindow4.Controls.Add(this.trlSQLStatistics);
			resources.ApplyResources(this.toolWindow4, "toolWindow4");
			this.toolWindow4.DockedSize = new System.Drawing.Size(507, 293);
			this.toolWindow4.DockManager = this.dockManager1;
			this.toolWindow4.Key = "Statistics";
			this.toolWindow4.Name = "toolWindow4";
			// 
			// trlSQLStatistics
			// 
			this.trlSQLStatistics.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("trlSQLStatistics.Appearance.Row.Font")));
			this.trlSQLStatistics.Appearance.Row.Options.UseFont = true;
			this.trlSQLStatistics.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colStatisticsName,
            this.colStatisticsValue});
			resources.ApplyResources(this.trlSQLStatistics, "trlSQLStatistics");
			this.trlSQLStatistics.Name = "trlSQLStatistics";
			this.trlSQLStatistics.OptionsBehavior.Editable = false;
			this.trlSQLStatistics.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.trlSQLStatistics.OptionsView.AutoWidth = false;
			this.trlSQLStatistics.OptionsView.EnableAppearanceEvenRow = true;
			this.trlSQLStatistics.OptionsView.ShowIndicator = false;
			this.trlSQLStatistics.OptionsView.ShowRoot = false;
			this.trlSQLStatistics.PopupMenu = this.popupMenuSQLStatistics;
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.trlSQLStatistics, ((bool)(resources.GetObject("trlSQLStatistics.ShowHelp"))));
			this.trlSQLStatistics.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.trlSQLStatistics_FocusedNodeChanged);
			this.trlSQLStatistics.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trlSQLStatistics_MouseDown);
			// 
			// colStatisticsName
			// 
			resources.ApplyResources(this.colStatisticsName, "colStatisticsName");
			this.colStatisticsName.FieldName = "Statistics Name";
			this.colStatisticsName.Name = "colStatisticsName";
			// 
			// colStatisticsValue
			// 
			this.colStatisticsValue.AppearanceCell.Options.UseTextOptions = true;
			this.colStatisticsValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(this.colStatisticsValue, "colStatisticsValue");
			this.colStatisticsValue.FieldName = "Value";
			this.colStatisticsValue.Name = "colStatisticsValue";
			// 
			// popupMenuSQLStatistics
			// 
			this.popupMenuSQLStatistics.Manager = this.barManagerSQLStatistics;
			this.popupMenuSQLStatistics.Name = "popupMenuSQLStatistics";
			// 
			// barManagerSQLStatistics
			// 
			this.barManagerSQLStatistics.DockControls.Add(this.barDockControl5);
			this.barManagerSQLStatistics.DockControls.Add(this.barDockControl6);
			this.barManagerSQLStatistics.DockControls.Add(this.barDockControl7);
			this.barManagerSQLStatistics.DockControls.Add(this.barDockControl8);
			this.barManagerSQLStatistics.Form = this;
			this.barManagerSQLStatistics.MaxItemId = 3;
			// 
			// barDockControl5
			// 
			this.barDockControl5.CausesValidation = false;
			resources.ApplyResources(this.barDockControl5, "barDockControl5");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControl5, ((bool)(resources.GetObject("barDockControl5.ShowHelp"))));
			// 
			// barDockControl6
			// 
			this.barDockControl6.CausesValidation = false;
			resources.ApplyResources(this.barDockControl6, "barDockControl6");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControl6, ((bool)(resources.GetObject("barDockControl6.ShowHelp"))));
			// 
			// barDockControl7
			// 
			this.barDockControl7.CausesValidation = false;
			resources.ApplyResources(this.barDockControl7, "barDockControl7");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControl7, ((bool)(resources.GetObject("barDockControl7.ShowHelp"))));
			// 
			// barDockControl8
			// 
			this.barDockControl8.CausesValidation = false;
			resources.ApplyResources(this.barDockControl8, "barDockControl8");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControl8, ((bool)(resources.GetObject("barDockControl8.ShowHelp"))));
			// 
			// tlwSQLInfo
			// 
			this.tlwSQLInfo.Controls.Add(this.ucHtmlSQLInfo1);
			resources.ApplyResources(this.tlwSQLInfo, "tlwSQLInfo");
			this.tlwSQLInfo.DockedSize = new System.Drawing.Size(507, 293);
			this.tlwSQLInfo.DockManager = this.dockManager1;
			this.tlwSQLInfo.Key = "SQLInfo";
			this.tlwSQLInfo.Name = "tlwSQLInfo";
			// 
			// ucHtmlSQLInfo1
			// 
			resources.ApplyResources(this.ucHtmlSQLInfo1, "ucHtmlSQLInfo1");
			this.ucHtmlSQLInfo1.Name = "ucHtmlSQLInfo1";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.ucHtmlSQLInfo1, ((bool)(resources.GetObject("ucHtmlSQLInfo1.ShowHelp"))));
			// 
			// toolWindowContainer5
			// 
			this.toolWindowContainer5.Controls.Add(this.toolWindow1);
			resources.ApplyResources(this.toolWindowContainer5, "toolWindowContainer5");
			this.toolWindowContainer5.DockManager = this.dockManager1;
			this.toolWindowContainer5.Name = "toolWindowContainer5";
			// 
			// toolWindow1
			// 
			this.toolWindow1.Controls.Add(this.sqlTextEditorCtrl1);
			resources.ApplyResources(this.toolWindow1, "toolWindow1");
			this.toolWindow1.DockedSize = new System.Drawing.Size(440, 200);
			this.toolWindow1.DockManager = this.dockManager1;
			this.toolWindow1.Key = "SQLText";
			this.toolWindow1.Name = "toolWindow1";
			// 
			// sqlTextEditorCtrl1
			// 
			resources.ApplyResources(this.sqlTextEditorCtrl1, "sqlTextEditorCtrl1");
			this.sqlTextEditorCtrl1.Modified = false;
			this.sqlTextEditorCtrl1.Name = "sqlTextEditorCtrl1";
			this.sqlTextEditorCtrl1.ReadOnly = true;
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.sqlTextEditorCtrl1, ((bool)(resources.GetObject("sqlTextEditorCtrl1.ShowHelp"))));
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
			// toolWindowContainer3
			// 
			this.toolWindowContainer3.Controls.Add(this.toolWindow3);
			resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
			this.toolWindowContainer3.DockManager = this.dockManager1;
			this.toolWindowContainer3.Name = "toolWindowContainer3";
			// 
			// toolWindow3
			// 
			this.toolWindow3.Controls.Add(this.panelControl1);
			resources.ApplyResources(this.toolWindow3, "toolWindow3");
			this.toolWindow3.DockedSize = new System.Drawing.Size(35, 200);
			this.toolWindow3.DockManager = this.dockManager1;
			this.toolWindow3.Key = "Grid";
			this.toolWindow3.Name = "toolWindow3";
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.gridControlSQL);
			this.panelControl1.Controls.Add(this.pnlTop);
			resources.ApplyResources(this.panelControl1, "panelControl1");
			this.panelControl1.Name = "panelControl1";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.panelControl1, ((bool)(resources.GetObject("panelControl1.ShowHelp"))));
			// 
			// gridControlSQL
			// 
			resources.ApplyResources(this.gridControlSQL, "gridControlSQL");
			this.gridControlSQL.MainView = this.gridViewSQL;
			this.gridControlSQL.Name = "gridControlSQL";
			this.gridControlSQL.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemCheckEdit_Ignore});
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.gridControlSQL, ((bool)(resources.GetObject("gridControlSQL.ShowHelp"))));
			this.gridControlSQL.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSQL});
			// 
			// gridViewSQL
			// 
			this.gridViewSQL.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColSQLName,
            this.grdColSQLType,
            this.grdColShortSQLText,
            this.grdColNumOfExe,
            this.grdColIgnore,
            this.grdColSQLStatus,
            this.grdColNote});
			this.gridViewSQL.GridControl = this.gridControlSQL;
			this.gridViewSQL.Name = "gridViewSQL";
			this.gridViewSQL.OptionsBehavior.ImmediateUpdateRowPosition = false;
			this.gridViewSQL.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewSQL.OptionsSelection.MultiSelect = true;
			this.gridViewSQL.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
			this.gridViewSQL.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridView1_ShowGridMenu);
			this.gridViewSQL.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
			this.gridViewSQL.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
			this.gridViewSQL.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
			this.gridViewSQL.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewSQL_CustomColumnSort);
			this.gridViewSQL.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewSQL_CustomUnboundColumnData);
			this.gridViewSQL.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewSQL_CustomColumnDisplayText);
			this.gridViewSQL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridViewSQL_MouseDown);
			// 
			// grdColSQLName
			// 
			resources.ApplyResources(this.grdColSQLName, "grdColSQLName");
			this.grdColSQLName.FieldName = "Name";
			this.grdColSQLName.Name = "grdColSQLName";
			this.grdColSQLName.OptionsColumn.AllowEdit = false;
			this.grdColSQLName.OptionsColumn.ReadOnly = true;
			this.grdColSQLName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// grdColSQLType
			// 
			this.grdColSQLType.AppearanceCell.Options.UseTextOptions = true;
			this.grdColSQLType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			resources.ApplyResources(this.grdColSQLType, "grdColSQLType");
			this.grdColSQLType.FieldName = "SQLType";
			this.grdColSQLType.Name = "grdColSQLType";
			this.grdColSQLType.OptionsColumn.AllowEdit = false;
			this.grdColSQLType.OptionsColumn.ReadOnly = true;
			// 
			// grdColShortSQLText
			// 
			this.grdColShortSQLText.AppearanceCell.Options.UseTextOptions = true;
			this.grdColShortSQLText.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.grdColShortSQLText.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			resources.ApplyResources(this.grdColShortSQLText, "grdColShortSQLText");
			this.grdColShortSQLText.ColumnEdit = this.repositoryItemMemoEdit1;
			this.grdColShortSQLText.FieldName = "OneLineSQLTextShort";
			this.grdColShortSQLText.Name = "grdColShortSQLText";
			this.grdColShortSQLText.OptionsColumn.AllowEdit = false;
			this.grdColShortSQLText.OptionsColumn.ReadOnly = true;
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			// 
			// grdColNumOfExe
			// 
			resources.ApplyResources(this.grdColNumOfExe, "grdColNumOfExe");
			this.grdColNumOfExe.DisplayFormat.FormatString = "#,##";
			this.grdColNumOfExe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.grdColNumOfExe.FieldName = "NumOfExecutionTotal";
			this.grdColNumOfExe.Name = "grdColNumOfExe";
			this.grdColNumOfExe.OptionsColumn.AllowEdit = false;
			this.grdColNumOfExe.OptionsColumn.ReadOnly = true;
			// 
			// grdColIgnore
			// 
			resources.ApplyResources(this.grdColIgnore, "grdColIgnore");
			this.grdColIgnore.ColumnEdit = this.repositoryItemCheckEdit_Ignore;
			this.grdColIgnore.FieldName = "grdColIgnore";
			this.grdColIgnore.Name = "grdColIgnore";
			this.grdColIgnore.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			this.grdColIgnore.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			this.grdColIgnore.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			// 
			// repositoryItemCheckEdit_Ignore
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit_Ignore, "repositoryItemCheckEdit_Ignore");
			this.repositoryItemCheckEdit_Ignore.Name = "repositoryItemCheckEdit_Ignore";
			this.repositoryItemCheckEdit_Ignore.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_Ignore_CheckedChanged);
			// 
			// grdColSQLStatus
			// 
			resources.ApplyResources(this.grdColSQLStatus, "grdColSQLStatus");
			this.grdColSQLStatus.FieldName = "OriginalSQLStatus";
			this.grdColSQLStatus.Name = "grdColSQLStatus";
			this.grdColSQLStatus.OptionsColumn.AllowEdit = false;
			this.grdColSQLStatus.OptionsColumn.ReadOnly = true;
			// 
			// grdColNote
			// 
			resources.ApplyResources(this.grdColNote, "grdColNote");
			this.grdColNote.FieldName = "grdColNote";
			this.grdColNote.Name = "grdColNote";
			this.grdColNote.OptionsColumn.AllowEdit = false;
			this.grdColNote.OptionsColumn.ReadOnly = true;
			this.grdColNote.UnboundType = DevExpress.Data.UnboundColumnType.String;
			// 
			// pnlTop
			// 
			this.pnlTop.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlTop.Appearance.BackColor")));
			this.pnlTop.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pnlTop.Appearance.BackColor2")));
			this.pnlTop.Appearance.Options.UseBackColor = true;
			this.pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlTop.Controls.Add(this.rchEdt);
			resources.ApplyResources(this.pnlTop, "pnlTop");
			this.pnlTop.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.pnlTop.LookAndFeel.UseDefaultLookAndFeel = false;
			this.pnlTop.LookAndFeel.UseWindowsXPTheme = true;
			this.pnlTop.Name = "pnlTop";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.pnlTop, ((bool)(resources.GetObject("pnlTop.ShowHelp"))));
			this.pnlTop.TabStop = true;
			this.pnlTop.Enter += new System.EventHandler(this.pnlTop_Enter);
			// 
			// rchEdt
			// 
			resources.ApplyResources(this.rchEdt, "rchEdt");
			this.rchEdt.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Height;
			this.rchEdt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rchEdt.Cursor = System.Windows.Forms.Cursors.Default;
			this.rchEdt.LinkFontSize = 17;
			this.rchEdt.Name = "rchEdt";
			this.rchEdt.ReadOnly = true;
			this.rchEdt.RowHeightMargin = 4;
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.rchEdt, ((bool)(resources.GetObject("rchEdt.ShowHelp"))));
			this.rchEdt.Transparent = true;
			this.rchEdt.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchEdt_LinkClicked);
			this.rchEdt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rchEdt_KeyDown);
			// 
			// repositoryItemComboBox_Ignore
			// 
			resources.ApplyResources(this.repositoryItemComboBox_Ignore, "repositoryItemComboBox_Ignore");
			this.repositoryItemComboBox_Ignore.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox_Ignore.Buttons"))))});
			this.repositoryItemComboBox_Ignore.Name = "repositoryItemComboBox_Ignore";
			this.repositoryItemComboBox_Ignore.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControlTop, ((bool)(resources.GetObject("barDockControlTop.ShowHelp"))));
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControlBottom, ((bool)(resources.GetObject("barDockControlBottom.ShowHelp"))));
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControlLeft, ((bool)(resources.GetObject("barDockControlLeft.ShowHelp"))));
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControlRight, ((bool)(resources.GetObject("barDockControlRight.ShowHelp"))));
			// 
			// pnlFooter
			// 
			this.pnlFooter.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlFooter.Appearance.BackColor")));
			this.pnlFooter.Appearance.Options.UseBackColor = true;
			this.pnlFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlFooter.Controls.Add(this.baseTableLayoutPanel1);
			resources.ApplyResources(this.pnlFooter, "pnlFooter");
			this.pnlFooter.Name = "pnlFooter";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.pnlFooter, ((bool)(resources.GetObject("pnlFooter.ShowHelp"))));
			this.pnlFooter.TabStop = true;
			// 
			// baseTableLayoutPanel1
			// 
			resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
			this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 0);
			this.baseTableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 2, 0);
			this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
			// 
			// vsFlowLayoutPanel1
			// 
			resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
			this.vsFlowLayoutPanel1.Controls.Add(this.btnAbortPauseResume);
			this.vsFlowLayoutPanel1.Controls.Add(this.marqueeAbortPause1);
			this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
			// 
			// btnAbortPauseResume
			// 
			resources.ApplyResources(this.btnAbortPauseResume, "btnAbortPauseResume");
			this.btnAbortPauseResume.Image = global::Quest.Tuning.Oracle.UIA.Properties.Resources.qso_Abort;
			this.btnAbortPauseResume.Name = "btnAbortPauseResume";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.btnAbortPauseResume, ((bool)(resources.GetObject("btnAbortPauseResume.ShowHelp"))));
			this.btnAbortPauseResume.Click += new System.EventHandler(this.btnAbortPauseResume_Click);
			// 
			// marqueeAbortPause1
			// 
			resources.ApplyResources(this.marqueeAbortPause1, "marqueeAbortPause1");
			this.marqueeAbortPause1.MenuManager = this.barManager1;
			this.marqueeAbortPause1.Name = "marqueeAbortPause1";
			this.marqueeAbortPause1.Properties.LookAndFeel.SkinName = "Caramel";
			this.marqueeAbortPause1.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.marqueeAbortPause1.Properties.ShowTitle = true;
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.marqueeAbortPause1, ((bool)(resources.GetObject("marqueeAbortPause1.ShowHelp"))));
			this.marqueeAbortPause1.EditValueChanged += new System.EventHandler(this.marqueeAbortPause1_EditValueChanged);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControl1);
			this.barManager1.DockControls.Add(this.barDockControl2);
			this.barManager1.DockControls.Add(this.barDockControl3);
			this.barManager1.DockControls.Add(this.barDockControl4);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.btnSetSQLInUse,
            this.btnSetSQLIgnore});
			this.barManager1.MaxItemId = 3;
			// 
			// barDockControl1
			// 
			this.barDockControl1.CausesValidation = false;
			resources.ApplyResources(this.barDockControl1, "barDockControl1");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControl1, ((bool)(resources.GetObject("barDockControl1.ShowHelp"))));
			// 
			// barDockControl2
			// 
			this.barDockControl2.CausesValidation = false;
			resources.ApplyResources(this.barDockControl2, "barDockControl2");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControl2, ((bool)(resources.GetObject("barDockControl2.ShowHelp"))));
			// 
			// barDockControl3
			// 
			this.barDockControl3.CausesValidation = false;
			resources.ApplyResources(this.barDockControl3, "barDockControl3");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControl3, ((bool)(resources.GetObject("barDockControl3.ShowHelp"))));
			// 
			// barDockControl4
			// 
			this.barDockControl4.CausesValidation = false;
			resources.ApplyResources(this.barDockControl4, "barDockControl4");
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.barDockControl4, ((bool)(resources.GetObject("barDockControl4.ShowHelp"))));
			// 
			// barSubItem1
			// 
			this.barSubItem1.Id = 0;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSetSQLInUse),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSetSQLIgnore)});
			this.barSubItem1.Name = "barSubItem1";
			resources.ApplyResources(this.barSubItem1, "barSubItem1");
			// 
			// btnSetSQLInUse
			// 
			this.btnSetSQLInUse.Id = 1;
			this.btnSetSQLInUse.Name = "btnSetSQLInUse";
			resources.ApplyResources(this.btnSetSQLInUse, "btnSetSQLInUse");
			this.btnSetSQLInUse.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetSQLInUse_ItemClick);
			// 
			// btnSetSQLIgnore
			// 
			this.btnSetSQLIgnore.Id = 2;
			this.btnSetSQLIgnore.Name = "btnSetSQLIgnore";
			resources.ApplyResources(this.btnSetSQLIgnore, "btnSetSQLIgnore");
			this.btnSetSQLIgnore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSetSQLIgnore_ItemClick);
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.flowLayoutPanel1.Controls.Add(this.btnRestart);
			this.flowLayoutPanel1.Controls.Add(this.btnProcess);
			this.flowLayoutPanel1.Controls.Add(this.btnCriteria);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.flowLayoutPanel1, ((bool)(resources.GetObject("flowLayoutPanel1.ShowHelp"))));
			this.flowLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel1_Paint);
			// 
			// btnRestart
			// 
			resources.ApplyResources(this.btnRestart, "btnRestart");
			this.btnRestart.Name = "btnRestart";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.btnRestart, ((bool)(resources.GetObject("btnRestart.ShowHelp"))));
			this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
			// 
			// btnProcess
			// 
			resources.ApplyResources(this.btnProcess, "btnProcess");
			this.btnProcess.AutosizeGroupID = "ucUIASQLCollectMidUI";
			this.btnProcess.Name = "btnProcess";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.btnProcess, ((bool)(resources.GetObject("btnProcess.ShowHelp"))));
			this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
			// 
			// btnCriteria
			// 
			resources.ApplyResources(this.btnCriteria, "btnCriteria");
			this.btnCriteria.AutosizeGroupID = "ucUIASQLCollectMidUI";
			this.btnCriteria.Name = "btnCriteria";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this.btnCriteria, ((bool)(resources.GetObject("btnCriteria.ShowHelp"))));
			this.btnCriteria.Click += new System.EventHandler(this.btnCriteria_Click);
			// 
			// popupMenu1
			// 
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1)});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			// 
			// ucUIACollect
			// 
			this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucUIACollect.Appearance.BackColor")));
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.baseXtraUserControl1);
			this.Controls.Add(this.pnlFooter);
			this.Controls.Add(this.barDockControl7);
			this.Controls.Add(this.barDockControl8);
			this.Controls.Add(this.barDockControl6);
			this.Controls.Add(this.barDockControl5);
			this.Controls.Add(this.barDockControl3);
			this.Controls.Add(this.barDockControl4);
			this.Controls.Add(this.barDockControl2);
			this.Controls.Add(this.barDockControl1);
			this.Name = "ucUIACollect";
			this.hlpUIASQLCollectMidUI.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
			this.baseXtraUserControl1.ResumeLayout(false);
			this.tlwParsedExplainPlan.ResumeLayout(false);
			this.toolWindow4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trlSQLStatistics)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuSQLStatistics)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManagerSQLStatistics)).EndInit();
			this.tlwSQLInfo.ResumeLayout(false);
			this.toolWindowContainer5.ResumeLayout(false);
			this.toolWindow1.ResumeLayout(false);
			this.toolWindowContainer3.ResumeLayout(false);
			this.toolWindow3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlSQL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewSQL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Ignore)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Ignore)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlFooter)).EndInit();
			this.pnlFooter.ResumeLayout(false);
			this.pnlFooter.PerformLayout();
			this.baseTableLayoutPanel1.ResumeLayout(false);
			this.baseTableLayoutPanel1.PerformLayout();
			this.vsFlowLayoutPanel1.ResumeLayout(false);
			this.vsFlowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.marqueeAbortPause1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraGrid.Columns.GridColumn grdColSQLName;
		private DevExpress.XtraGrid.Columns.GridColumn grdColSQLType;
		private DevExpress.XtraGrid.Columns.GridColumn grdColShortSQLText;
		private DevExpress.XtraGrid.Columns.GridColumn grdColNumOfExe;
		private DevExpress.XtraGrid.Columns.GridColumn grdColIgnore;
		private DevExpress.XtraGrid.Columns.GridColumn grdColSQLStatus;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Ignore;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private Quest.Tuning.Common.DevExpressGridControl gridControlSQL;
		private Quest.Tuning.Common.DevExpressGridView gridViewSQL;
		private Quest.Tuning.Common.ucExplainPlan ucExplainPlan1_ParsedPlan;
		private Quest.Tuning.Common.DevExpressTreeList trlSQLStatistics;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colStatisticsName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colStatisticsValue;
		private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.PanelControl pnlFooter;
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private DevExpress.XtraBars.BarButtonItem btnSetSQLInUse;
		private DevExpress.XtraBars.BarButtonItem btnSetSQLIgnore;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeAbortPause1;
		private DevExpress.XtraEditors.PanelControl pnlTop;
		private Quest.Tuning.Common.DevExpressRichTextEdit rchEdt;
		private Quest.Tuning.Common.SQLTextEditorCtrl sqlTextEditorCtrl1;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Ignore;
		private DevExpress.XtraGrid.Columns.GridColumn grdColNote;
		private System.Windows.Forms.HelpProvider hlpUIASQLCollectMidUI;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private DevExpress.XtraBars.BarDockControl barDockControl5;
		private DevExpress.XtraBars.BarDockControl barDockControl6;
		private DevExpress.XtraBars.BarDockControl barDockControl7;
		private DevExpress.XtraBars.BarDockControl barDockControl8;
		private DevExpress.XtraBars.BarManager barManagerSQLStatistics;
		private DevExpress.XtraBars.PopupMenu popupMenuSQLStatistics;
		private Quest.Tuning.Oracle.Common.ucHtmlSQLInfo ucHtmlSQLInfo1;
		private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCriteria;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnProcess;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnAbortPauseResume;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnRestart;
		private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
		private Quest.Tuning.Common.BaseXtraUserControl baseXtraUserControl1;
		private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQLInfo;
		private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow4;
		private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow3;
		private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer4;
		private ActiproSoftware.UIStudio.Dock.ToolWindow tlwParsedExplainPlan;
		private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer5;
		private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow1;
		private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
	}
}
