namespace Quest.Tuning.Oracle.UIA
{
    partial class ucUIAGenDetailSummaryMidUI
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUIAGenDetailSummaryMidUI));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.ucStatChart1 = new Quest.Tuning.SQLWorkload.ucStatChart();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.cmbPlanOrActual = new DevExpress.XtraEditors.ComboBoxEdit();
            this.hypPlanOrActual = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.hypSendToAIM = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.simpleLine1 = new Quest.Tuning.Common.SimpleLine();
            this.hypReport = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.ucCriteriaTimeChangeChart1 = new Quest.Tuning.SQLWorkload.ucWorkloadChartTimeslotProjection();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager();
            this.tlwSummary = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.basePanel1 = new Quest.Tuning.Common.BasePanel();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imgPopupIcon = new DevExpress.Utils.ImageCollection();
            this.chkIdxViewFixRow = new DevExpress.XtraBars.BarCheckItem();
            this.chkSQLViewFixRow = new DevExpress.XtraBars.BarCheckItem();
            this.btnIdxFreezeRow = new DevExpress.XtraBars.BarButtonItem();
            this.btnIdxUnfreezeRow = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLFreezeRow = new DevExpress.XtraBars.BarButtonItem();
            this.btnSQLUnfreezeRow = new DevExpress.XtraBars.BarButtonItem();
            this.gridViewProjection = new Quest.Tuning.Common.DevExpressGridView();
            this.colStat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProjected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlwSQL = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.gridSQL = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewSQL = new Quest.Tuning.Common.DevExpressGridView();
            this.grdColSQLName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColSQLType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColShortSQLText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.grdColNumOfExe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColNumOfIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColEstimatedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColEstimatedIO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColEstimatedCPU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColEstimatedElapsedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlwIndex = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.gridIndex = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewIndex = new Quest.Tuning.Common.DevExpressGridView();
            this.grdColIndexName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColTableName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexRefColumns = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexRefNumSQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexSchema = new DevExpress.XtraGrid.Columns.GridColumn();
            this.popupMenuIndex = new DevExpress.XtraBars.PopupMenu();
            this.popupMenuSQL = new DevExpress.XtraBars.PopupMenu();
            this.hlpUIAGenDetail = new System.Windows.Forms.HelpProvider();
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
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPlanOrActual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypPlanOrActual.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypSendToAIM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypReport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwSummary.SuspendLayout();
            this.basePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPopupIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProjection)).BeginInit();
            this.tlwSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.tlwIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSQL)).BeginInit();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.toolWindowContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("splitContainerControl1.Appearance.BackColor")));
            this.splitContainerControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.splitContainerControl1, "splitContainerControl1");
            this.splitContainerControl1.LookAndFeel.SkinName = "Caramel";
            this.splitContainerControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.splitContainerControl1.Name = "splitContainerControl1";
            resources.ApplyResources(this.splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl3);
            this.splitContainerControl1.Panel1.MinSize = 320;
            resources.ApplyResources(this.splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            this.splitContainerControl1.Panel2.Controls.Add(this.ucCriteriaTimeChangeChart1);
            this.splitContainerControl1.Panel2.MinSize = 350;
            this.hlpUIAGenDetail.SetShowHelp(this.splitContainerControl1, ((bool)(resources.GetObject("splitContainerControl1.ShowHelp"))));
            this.splitContainerControl1.SplitterPosition = 310;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.ucStatChart1);
            this.panelControl3.Controls.Add(this.panelControl6);
            this.panelControl3.Controls.Add(this.panelControl4);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            this.hlpUIAGenDetail.SetShowHelp(this.panelControl3, ((bool)(resources.GetObject("panelControl3.ShowHelp"))));
            // 
            // ucStatChart1
            // 
            this.ucStatChart1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucStatChart1.Appearance.BackColor")));
            this.ucStatChart1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucStatChart1, "ucStatChart1");
            this.ucStatChart1.ChartPadding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.ucStatChart1.Name = "ucStatChart1";
            this.hlpUIAGenDetail.SetShowHelp(this.ucStatChart1, ((bool)(resources.GetObject("ucStatChart1.ShowHelp"))));
            this.ucStatChart1.SummaryChartMode = Quest.Tuning.SQLWorkload.SummaryChartMode.Default;
            this.ucStatChart1.TopPanelMinHeight = 0;
            // 
            // panelControl6
            // 
            this.panelControl6.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl6.Appearance.BackColor")));
            this.panelControl6.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.vsFlowLayoutPanel1);
            this.panelControl6.Name = "panelControl6";
            this.hlpUIAGenDetail.SetShowHelp(this.panelControl6, ((bool)(resources.GetObject("panelControl6.ShowHelp"))));
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.labelControl1);
            this.vsFlowLayoutPanel1.Controls.Add(this.panelControl7);
            this.vsFlowLayoutPanel1.Controls.Add(this.hypPlanOrActual);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            this.hlpUIAGenDetail.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.hlpUIAGenDetail.SetShowHelp(this.labelControl1, ((bool)(resources.GetObject("labelControl1.ShowHelp"))));
            // 
            // panelControl7
            // 
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.cmbPlanOrActual);
            resources.ApplyResources(this.panelControl7, "panelControl7");
            this.panelControl7.Name = "panelControl7";
            // 
            // cmbPlanOrActual
            // 
            this.cmbPlanOrActual.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.cmbPlanOrActual, "cmbPlanOrActual");
            this.cmbPlanOrActual.Name = "cmbPlanOrActual";
            this.cmbPlanOrActual.Properties.AllowFocused = false;
            this.cmbPlanOrActual.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbPlanOrActual.Properties.Appearance.Font")));
            this.cmbPlanOrActual.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cmbPlanOrActual.Properties.Appearance.ForeColor")));
            this.cmbPlanOrActual.Properties.Appearance.Options.UseFont = true;
            this.cmbPlanOrActual.Properties.Appearance.Options.UseForeColor = true;
            this.cmbPlanOrActual.Properties.AutoHeight = ((bool)(resources.GetObject("cmbPlanOrActual.Properties.AutoHeight")));
            this.cmbPlanOrActual.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.cmbPlanOrActual.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbPlanOrActual.Properties.Buttons"))), resources.GetString("cmbPlanOrActual.Properties.Buttons1"), ((int)(resources.GetObject("cmbPlanOrActual.Properties.Buttons2"))), ((bool)(resources.GetObject("cmbPlanOrActual.Properties.Buttons3"))), ((bool)(resources.GetObject("cmbPlanOrActual.Properties.Buttons4"))), ((bool)(resources.GetObject("cmbPlanOrActual.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("cmbPlanOrActual.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("cmbPlanOrActual.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Down)), serializableAppearanceObject1, resources.GetString("cmbPlanOrActual.Properties.Buttons8"), resources.GetObject("cmbPlanOrActual.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("cmbPlanOrActual.Properties.Buttons10"))), ((bool)(resources.GetObject("cmbPlanOrActual.Properties.Buttons11"))))});
            this.cmbPlanOrActual.Properties.Items.AddRange(new object[] {
            resources.GetString("cmbPlanOrActual.Properties.Items")});
            this.cmbPlanOrActual.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.hlpUIAGenDetail.SetShowHelp(this.cmbPlanOrActual, ((bool)(resources.GetObject("cmbPlanOrActual.ShowHelp"))));
            this.cmbPlanOrActual.EditValueChanged += new System.EventHandler(this.cmbPlanOrActual_EditValueChanged);
            // 
            // hypPlanOrActual
            // 
            resources.ApplyResources(this.hypPlanOrActual, "hypPlanOrActual");
            this.hypPlanOrActual.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypPlanOrActual.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.hypPlanOrActual.Name = "hypPlanOrActual";
            this.hypPlanOrActual.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypPlanOrActual.Properties.Appearance.BackColor")));
            this.hypPlanOrActual.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypPlanOrActual.Properties.Appearance.Font")));
            this.hypPlanOrActual.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypPlanOrActual.Properties.Appearance.ForeColor")));
            this.hypPlanOrActual.Properties.Appearance.Options.UseBackColor = true;
            this.hypPlanOrActual.Properties.Appearance.Options.UseFont = true;
            this.hypPlanOrActual.Properties.Appearance.Options.UseForeColor = true;
            this.hypPlanOrActual.Properties.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypPlanOrActual.Properties.AppearanceDisabled.ForeColor")));
            this.hypPlanOrActual.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.hypPlanOrActual.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypPlanOrActual.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hlpUIAGenDetail.SetShowHelp(this.hypPlanOrActual, ((bool)(resources.GetObject("hypPlanOrActual.ShowHelp"))));
            this.hypPlanOrActual.UseParentColorIfTransparent = true;
            this.hypPlanOrActual.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypPlanOrActual_OpenLink);
            // 
            // panelControl4
            // 
            this.panelControl4.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl4.Appearance.BackColor")));
            this.panelControl4.Appearance.Options.UseBackColor = true;
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.hypSendToAIM);
            this.panelControl4.Controls.Add(this.panelControl5);
            this.panelControl4.Controls.Add(this.hypReport);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            this.hlpUIAGenDetail.SetShowHelp(this.panelControl4, ((bool)(resources.GetObject("panelControl4.ShowHelp"))));
            // 
            // hypSendToAIM
            // 
            resources.ApplyResources(this.hypSendToAIM, "hypSendToAIM");
            this.hypSendToAIM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypSendToAIM.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.hypSendToAIM.Name = "hypSendToAIM";
            this.hypSendToAIM.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypSendToAIM.Properties.Appearance.BackColor")));
            this.hypSendToAIM.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypSendToAIM.Properties.Appearance.Font")));
            this.hypSendToAIM.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypSendToAIM.Properties.Appearance.ForeColor")));
            this.hypSendToAIM.Properties.Appearance.Options.UseBackColor = true;
            this.hypSendToAIM.Properties.Appearance.Options.UseFont = true;
            this.hypSendToAIM.Properties.Appearance.Options.UseForeColor = true;
            this.hypSendToAIM.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypSendToAIM.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hlpUIAGenDetail.SetShowHelp(this.hypSendToAIM, ((bool)(resources.GetObject("hypSendToAIM.ShowHelp"))));
            this.hypSendToAIM.UseParentColorIfTransparent = true;
            this.hypSendToAIM.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypSendToAnalyzeImpact_OpenLink);
            // 
            // panelControl5
            // 
            this.panelControl5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl5.Appearance.BackColor")));
            this.panelControl5.Appearance.Options.UseBackColor = true;
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.simpleLine1);
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.Name = "panelControl5";
            this.hlpUIAGenDetail.SetShowHelp(this.panelControl5, ((bool)(resources.GetObject("panelControl5.ShowHelp"))));
            // 
            // simpleLine1
            // 
            resources.ApplyResources(this.simpleLine1, "simpleLine1");
            this.simpleLine1.Name = "simpleLine1";
            this.hlpUIAGenDetail.SetShowHelp(this.simpleLine1, ((bool)(resources.GetObject("simpleLine1.ShowHelp"))));
            this.simpleLine1.Style = Quest.Tuning.Common.LineStyle.Horizontal;
            // 
            // hypReport
            // 
            resources.ApplyResources(this.hypReport, "hypReport");
            this.hypReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypReport.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.hypReport.Name = "hypReport";
            this.hypReport.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypReport.Properties.Appearance.BackColor")));
            this.hypReport.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypReport.Properties.Appearance.Font")));
            this.hypReport.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypReport.Properties.Appearance.ForeColor")));
            this.hypReport.Properties.Appearance.Options.UseBackColor = true;
            this.hypReport.Properties.Appearance.Options.UseFont = true;
            this.hypReport.Properties.Appearance.Options.UseForeColor = true;
            this.hypReport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypReport.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hlpUIAGenDetail.SetShowHelp(this.hypReport, ((bool)(resources.GetObject("hypReport.ShowHelp"))));
            this.hypReport.UseParentColorIfTransparent = true;
            this.hypReport.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypDetails_OpenLink);
            // 
            // ucCriteriaTimeChangeChart1
            // 
            this.ucCriteriaTimeChangeChart1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucCriteriaTimeChangeChart1.Appearance.BackColor")));
            this.ucCriteriaTimeChangeChart1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucCriteriaTimeChangeChart1, "ucCriteriaTimeChangeChart1");
            this.ucCriteriaTimeChangeChart1.Name = "ucCriteriaTimeChangeChart1";
            this.hlpUIAGenDetail.SetShowHelp(this.ucCriteriaTimeChangeChart1, ((bool)(resources.GetObject("ucCriteriaTimeChangeChart1.ShowHelp"))));
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.None;
            this.dockManager1.HostContainerControl = this;
            // 
            // tlwSummary
            // 
            this.tlwSummary.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSummary.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSummary.Controls.Add(this.basePanel1);
            resources.ApplyResources(this.tlwSummary, "tlwSummary");
            this.tlwSummary.DockedSize = new System.Drawing.Size(611, 347);
            this.tlwSummary.DockManager = this.dockManager1;
            this.tlwSummary.Key = "Summary";
            this.tlwSummary.Name = "tlwSummary";
            this.hlpUIAGenDetail.SetShowHelp(this.tlwSummary, ((bool)(resources.GetObject("tlwSummary.ShowHelp"))));
            // 
            // basePanel1
            // 
            resources.ApplyResources(this.basePanel1, "basePanel1");
            this.basePanel1.BackColor = System.Drawing.Color.Transparent;
            this.basePanel1.Controls.Add(this.splitContainerControl1);
            this.basePanel1.Name = "basePanel1";
            this.hlpUIAGenDetail.SetShowHelp(this.basePanel1, ((bool)(resources.GetObject("basePanel1.ShowHelp"))));
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imgPopupIcon;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.chkIdxViewFixRow,
            this.chkSQLViewFixRow,
            this.btnIdxFreezeRow,
            this.btnIdxUnfreezeRow,
            this.btnSQLFreezeRow,
            this.btnSQLUnfreezeRow});
            this.barManager1.MaxItemId = 8;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.hlpUIAGenDetail.SetShowHelp(this.barDockControlTop, ((bool)(resources.GetObject("barDockControlTop.ShowHelp"))));
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.hlpUIAGenDetail.SetShowHelp(this.barDockControlBottom, ((bool)(resources.GetObject("barDockControlBottom.ShowHelp"))));
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.hlpUIAGenDetail.SetShowHelp(this.barDockControlLeft, ((bool)(resources.GetObject("barDockControlLeft.ShowHelp"))));
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.hlpUIAGenDetail.SetShowHelp(this.barDockControlRight, ((bool)(resources.GetObject("barDockControlRight.ShowHelp"))));
            // 
            // imgPopupIcon
            // 
            this.imgPopupIcon.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgPopupIcon.ImageStream")));
            this.imgPopupIcon.Images.SetKeyName(0, "qso_Unlock.png");
            this.imgPopupIcon.Images.SetKeyName(1, "qso_Lock.png");
            // 
            // chkIdxViewFixRow
            // 
            this.chkIdxViewFixRow.Id = 6;
            this.chkIdxViewFixRow.Name = "chkIdxViewFixRow";
            // 
            // chkSQLViewFixRow
            // 
            this.chkSQLViewFixRow.Id = 7;
            this.chkSQLViewFixRow.Name = "chkSQLViewFixRow";
            // 
            // btnIdxFreezeRow
            // 
            resources.ApplyResources(this.btnIdxFreezeRow, "btnIdxFreezeRow");
            this.btnIdxFreezeRow.Id = 2;
            this.btnIdxFreezeRow.ImageIndex = 1;
            this.btnIdxFreezeRow.Name = "btnIdxFreezeRow";
            this.btnIdxFreezeRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIdxFreezeRow_ItemClick);
            // 
            // btnIdxUnfreezeRow
            // 
            resources.ApplyResources(this.btnIdxUnfreezeRow, "btnIdxUnfreezeRow");
            this.btnIdxUnfreezeRow.Id = 3;
            this.btnIdxUnfreezeRow.ImageIndex = 0;
            this.btnIdxUnfreezeRow.Name = "btnIdxUnfreezeRow";
            this.btnIdxUnfreezeRow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnIdxUnfreezeRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnIdxUnfreezeRow_ItemClick);
            // 
            // btnSQLFreezeRow
            // 
            resources.ApplyResources(this.btnSQLFreezeRow, "btnSQLFreezeRow");
            this.btnSQLFreezeRow.Id = 4;
            this.btnSQLFreezeRow.ImageIndex = 1;
            this.btnSQLFreezeRow.Name = "btnSQLFreezeRow";
            this.btnSQLFreezeRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLFreezeRow_ItemClick);
            // 
            // btnSQLUnfreezeRow
            // 
            resources.ApplyResources(this.btnSQLUnfreezeRow, "btnSQLUnfreezeRow");
            this.btnSQLUnfreezeRow.Id = 5;
            this.btnSQLUnfreezeRow.ImageIndex = 0;
            this.btnSQLUnfreezeRow.Name = "btnSQLUnfreezeRow";
            this.btnSQLUnfreezeRow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnSQLUnfreezeRow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnSQLUnfreezeRow_ItemClick);
            // 
            // gridViewProjection
            // 
            this.gridViewProjection.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.gridViewProjection.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStat,
            this.colOrg,
            this.colProjected});
            this.gridViewProjection.MustHasRowSelected = false;
            this.gridViewProjection.Name = "gridViewProjection";
            this.gridViewProjection.OptionsBehavior.Editable = false;
            this.gridViewProjection.OptionsBehavior.ReadOnly = true;
            this.gridViewProjection.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewProjection.OptionsView.ColumnAutoWidth = true;
            this.gridViewProjection.OptionsView.ShowIndicator = false;
            this.gridViewProjection.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gridViewProjection.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // colStat
            // 
            this.colStat.AppearanceCell.Options.UseTextOptions = true;
            this.colStat.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colStat, "colStat");
            this.colStat.FieldName = "DisplayName";
            this.colStat.Name = "colStat";
            // 
            // colOrg
            // 
            resources.ApplyResources(this.colOrg, "colOrg");
            this.colOrg.FieldName = "Original";
            this.colOrg.Name = "colOrg";
            // 
            // colProjected
            // 
            resources.ApplyResources(this.colProjected, "colProjected");
            this.colProjected.FieldName = "Project";
            this.colProjected.Name = "colProjected";
            // 
            // tlwSQL
            // 
            this.tlwSQL.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQL.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQL.Controls.Add(this.panelControl2);
            resources.ApplyResources(this.tlwSQL, "tlwSQL");
            this.tlwSQL.DockedSize = new System.Drawing.Size(200, 288);
            this.tlwSQL.DockManager = this.dockManager1;
            this.tlwSQL.Key = "SQLGrid";
            this.tlwSQL.Name = "tlwSQL";
            this.hlpUIAGenDetail.SetShowHelp(this.tlwSQL, ((bool)(resources.GetObject("tlwSQL.ShowHelp"))));
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl2.Appearance.BackColor")));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.gridSQL);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            this.hlpUIAGenDetail.SetShowHelp(this.panelControl2, ((bool)(resources.GetObject("panelControl2.ShowHelp"))));
            // 
            // gridSQL
            // 
            resources.ApplyResources(this.gridSQL, "gridSQL");
            this.gridSQL.MainView = this.gridViewSQL;
            this.gridSQL.Name = "gridSQL";
            this.gridSQL.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.hlpUIAGenDetail.SetShowHelp(this.gridSQL, ((bool)(resources.GetObject("gridSQL.ShowHelp"))));
            this.gridSQL.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSQL});
            this.gridSQL.QA_FireActionEvent += new Quest.Tuning.Common.QA_FireActionEventHandler(this.gridSQL_QA_FireActionEvent);
            // 
            // gridViewSQL
            // 
            this.gridViewSQL.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColSQLName,
            this.grdColSQLType,
            this.grdColShortSQLText,
            this.grdColNumOfExe,
            this.grdColNumOfIndex,
            this.grdColEstimatedCost,
            this.grdColEstimatedIO,
            this.grdColEstimatedCPU,
            this.grdColEstimatedElapsedTime});
            this.gridViewSQL.FixedRowLineColor = System.Drawing.Color.Red;
            this.gridViewSQL.GridControl = this.gridSQL;
            this.gridViewSQL.Name = "gridViewSQL";
            this.gridViewSQL.OptionsBehavior.Editable = false;
            this.gridViewSQL.OptionsBehavior.ReadOnly = true;
            this.gridViewSQL.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSQL.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewSQL.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewSQL.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewSQL_CustomDrawRowIndicator);
            this.gridViewSQL.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewSQL_CustomDrawCell);
            this.gridViewSQL.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewSQL_RowStyle);
            this.gridViewSQL.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewSQL_ShowGridMenu);
            this.gridViewSQL.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewSQL_FocusedRowChanged);
            this.gridViewSQL.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewSQL_CustomColumnSort);
            this.gridViewSQL.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewSQL_CustomUnboundColumnData);
            this.gridViewSQL.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.gridViewSQL_CustomRowFilter);
            this.gridViewSQL.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewSQL_CustomColumnDisplayText);
            this.gridViewSQL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewSQL_KeyUp);
            this.gridViewSQL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewSQL_MouseUp);
            this.gridViewSQL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            // 
            // grdColSQLName
            // 
            resources.ApplyResources(this.grdColSQLName, "grdColSQLName");
            this.grdColSQLName.FieldName = "CollectedSQLName";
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
            this.grdColShortSQLText.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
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
            // grdColNumOfIndex
            // 
            resources.ApplyResources(this.grdColNumOfIndex, "grdColNumOfIndex");
            this.grdColNumOfIndex.DisplayFormat.FormatString = "#,##";
            this.grdColNumOfIndex.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColNumOfIndex.FieldName = "NumIndex";
            this.grdColNumOfIndex.Name = "grdColNumOfIndex";
            this.grdColNumOfIndex.OptionsColumn.AllowEdit = false;
            this.grdColNumOfIndex.OptionsColumn.ReadOnly = true;
            // 
            // grdColEstimatedCost
            // 
            resources.ApplyResources(this.grdColEstimatedCost, "grdColEstimatedCost");
            this.grdColEstimatedCost.FieldName = "ImprovedCost";
            this.grdColEstimatedCost.Name = "grdColEstimatedCost";
            this.grdColEstimatedCost.OptionsColumn.AllowEdit = false;
            this.grdColEstimatedCost.OptionsColumn.ReadOnly = true;
            // 
            // grdColEstimatedIO
            // 
            resources.ApplyResources(this.grdColEstimatedIO, "grdColEstimatedIO");
            this.grdColEstimatedIO.FieldName = "ImprovedIO";
            this.grdColEstimatedIO.Name = "grdColEstimatedIO";
            this.grdColEstimatedIO.OptionsColumn.AllowEdit = false;
            this.grdColEstimatedIO.OptionsColumn.ReadOnly = true;
            // 
            // grdColEstimatedCPU
            // 
            resources.ApplyResources(this.grdColEstimatedCPU, "grdColEstimatedCPU");
            this.grdColEstimatedCPU.FieldName = "ImprovedCPU";
            this.grdColEstimatedCPU.Name = "grdColEstimatedCPU";
            this.grdColEstimatedCPU.OptionsColumn.AllowEdit = false;
            this.grdColEstimatedCPU.OptionsColumn.ReadOnly = true;
            // 
            // grdColEstimatedElapsedTime
            // 
            resources.ApplyResources(this.grdColEstimatedElapsedTime, "grdColEstimatedElapsedTime");
            this.grdColEstimatedElapsedTime.FieldName = "ImprovedElapsedTime";
            this.grdColEstimatedElapsedTime.Name = "grdColEstimatedElapsedTime";
            this.grdColEstimatedElapsedTime.OptionsColumn.AllowEdit = false;
            this.grdColEstimatedElapsedTime.OptionsColumn.ReadOnly = true;
            // 
            // tlwIndex
            // 
            this.tlwIndex.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwIndex.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwIndex.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.tlwIndex, "tlwIndex");
            this.tlwIndex.DockedSize = new System.Drawing.Size(459, 200);
            this.tlwIndex.DockManager = this.dockManager1;
            this.tlwIndex.Key = "IndexGrid";
            this.tlwIndex.Name = "tlwIndex";
            this.hlpUIAGenDetail.SetShowHelp(this.tlwIndex, ((bool)(resources.GetObject("tlwIndex.ShowHelp"))));
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.gridIndex);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            this.hlpUIAGenDetail.SetShowHelp(this.panelControl1, ((bool)(resources.GetObject("panelControl1.ShowHelp"))));
            // 
            // gridIndex
            // 
            resources.ApplyResources(this.gridIndex, "gridIndex");
            this.gridIndex.MainView = this.gridViewIndex;
            this.gridIndex.Name = "gridIndex";
            this.hlpUIAGenDetail.SetShowHelp(this.gridIndex, ((bool)(resources.GetObject("gridIndex.ShowHelp"))));
            this.gridIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewIndex});
            this.gridIndex.QA_FireActionEvent += new Quest.Tuning.Common.QA_FireActionEventHandler(this.gridIndex_QA_FireActionEvent);
            // 
            // gridViewIndex
            // 
            this.gridViewIndex.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColIndexName,
            this.grdColTableName,
            this.grdColIndexRefColumns,
            this.grdColIndexType,
            this.grdColIndexRefNumSQL,
            this.grdColIndexSchema});
            this.gridViewIndex.FixedRowLineColor = System.Drawing.Color.Red;
            this.gridViewIndex.GridControl = this.gridIndex;
            this.gridViewIndex.Name = "gridViewIndex";
            this.gridViewIndex.OptionsBehavior.Editable = false;
            this.gridViewIndex.OptionsBehavior.ReadOnly = true;
            this.gridViewIndex.OptionsDetail.ShowDetailTabs = false;
            this.gridViewIndex.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewIndex.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewIndex.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridViewIndex.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewIndex_CustomDrawRowIndicator);
            this.gridViewIndex.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewIndex_CustomDrawCell);
            this.gridViewIndex.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewIndex_CustomColumnDisplayText);
            this.gridViewIndex.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewIndex_RowStyle);
            this.gridViewIndex.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewIndex_ShowGridMenu);
            this.gridViewIndex.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewIndex_FocusedRowChanged);
            this.gridViewIndex.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewIndex_KeyUp);
            this.gridViewIndex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewIndex_MouseUp);
            this.gridViewIndex.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseMove);
            // 
            // grdColIndexName
            // 
            resources.ApplyResources(this.grdColIndexName, "grdColIndexName");
            this.grdColIndexName.FieldName = "Name";
            this.grdColIndexName.Name = "grdColIndexName";
            // 
            // grdColTableName
            // 
            resources.ApplyResources(this.grdColTableName, "grdColTableName");
            this.grdColTableName.FieldName = "Table";
            this.grdColTableName.Name = "grdColTableName";
            // 
            // grdColIndexRefColumns
            // 
            resources.ApplyResources(this.grdColIndexRefColumns, "grdColIndexRefColumns");
            this.grdColIndexRefColumns.FieldName = "ColumnsString";
            this.grdColIndexRefColumns.Name = "grdColIndexRefColumns";
            // 
            // grdColIndexType
            // 
            resources.ApplyResources(this.grdColIndexType, "grdColIndexType");
            this.grdColIndexType.FieldName = "IndexTypeString";
            this.grdColIndexType.Name = "grdColIndexType";
            // 
            // grdColIndexRefNumSQL
            // 
            resources.ApplyResources(this.grdColIndexRefNumSQL, "grdColIndexRefNumSQL");
            this.grdColIndexRefNumSQL.DisplayFormat.FormatString = "N0";
            this.grdColIndexRefNumSQL.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.grdColIndexRefNumSQL.FieldName = "NumSQL";
            this.grdColIndexRefNumSQL.Name = "grdColIndexRefNumSQL";
            // 
            // grdColIndexSchema
            // 
            resources.ApplyResources(this.grdColIndexSchema, "grdColIndexSchema");
            this.grdColIndexSchema.FieldName = "Schema";
            this.grdColIndexSchema.Name = "grdColIndexSchema";
            this.grdColIndexSchema.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // popupMenuIndex
            // 
            this.popupMenuIndex.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnIdxFreezeRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnIdxUnfreezeRow)});
            this.popupMenuIndex.Manager = this.barManager1;
            this.popupMenuIndex.Name = "popupMenuIndex";
            // 
            // popupMenuSQL
            // 
            this.popupMenuSQL.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLFreezeRow),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSQLUnfreezeRow)});
            this.popupMenuSQL.Manager = this.barManager1;
            this.popupMenuSQL.Name = "popupMenuSQL";
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwIndex);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.hlpUIAGenDetail.SetShowHelp(this.toolWindowContainer1, ((bool)(resources.GetObject("toolWindowContainer1.ShowHelp"))));
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwSummary);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.hlpUIAGenDetail.SetShowHelp(this.toolWindowContainer2, ((bool)(resources.GetObject("toolWindowContainer2.ShowHelp"))));
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.tlwSQL);
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            this.hlpUIAGenDetail.SetShowHelp(this.toolWindowContainer3, ((bool)(resources.GetObject("toolWindowContainer3.ShowHelp"))));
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
            // ucUIAGenDetailSummaryMidUI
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
            this.Name = "ucUIAGenDetailSummaryMidUI";
            this.hlpUIAGenDetail.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucUIAGenDetailSummaryMidUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbPlanOrActual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hypPlanOrActual.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypSendToAIM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hypReport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwSummary.ResumeLayout(false);
            this.basePanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPopupIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProjection)).EndInit();
            this.tlwSQL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.tlwIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSQL)).EndInit();
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.toolWindowContainer3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSummary;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwIndex;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQL;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private Quest.Tuning.Common.DevExpressGridControl gridIndex;
        private Quest.Tuning.Common.DevExpressGridView gridViewIndex;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColTableName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexRefColumns;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexType;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexRefNumSQL;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexSchema;
        private Quest.Tuning.Common.DevExpressGridControl gridSQL;
        private Quest.Tuning.Common.DevExpressGridView gridViewSQL;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSQLName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSQLType;
        private DevExpress.XtraGrid.Columns.GridColumn grdColEstimatedCost;
        private DevExpress.XtraGrid.Columns.GridColumn grdColEstimatedCPU;
        private DevExpress.XtraGrid.Columns.GridColumn grdColEstimatedIO;
        private DevExpress.XtraGrid.Columns.GridColumn grdColEstimatedElapsedTime;
        private DevExpress.XtraGrid.Columns.GridColumn grdColShortSQLText;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNumOfExe;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNumOfIndex;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraBars.PopupMenu popupMenuIndex;
        private DevExpress.XtraBars.PopupMenu popupMenuSQL;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarCheckItem chkIdxViewFixRow;
        private DevExpress.XtraBars.BarCheckItem chkSQLViewFixRow;
        private DevExpress.XtraBars.BarButtonItem btnIdxFreezeRow;
        private DevExpress.XtraBars.BarButtonItem btnIdxUnfreezeRow;
        private DevExpress.XtraBars.BarButtonItem btnSQLFreezeRow;
        private DevExpress.XtraBars.BarButtonItem btnSQLUnfreezeRow;
        private DevExpress.Utils.ImageCollection imgPopupIcon;
        private Quest.Tuning.SQLWorkload.ucStatChart ucStatChart1;
        private Quest.Tuning.Common.DevExpressGridView gridViewProjection;
        private DevExpress.XtraGrid.Columns.GridColumn colStat;
        private DevExpress.XtraGrid.Columns.GridColumn colOrg;
        private DevExpress.XtraGrid.Columns.GridColumn colProjected;
        private Quest.Tuning.Common.SimpleLine simpleLine1;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private System.Windows.Forms.HelpProvider hlpUIAGenDetail;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private Quest.Tuning.SQLWorkload.ucWorkloadChartTimeslotProjection ucCriteriaTimeChangeChart1;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hypPlanOrActual;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPlanOrActual;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hypSendToAIM;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hypReport;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private Quest.Tuning.Common.BasePanel basePanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private DevExpress.XtraEditors.PanelControl panelControl7;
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
