namespace Quest.Tuning.Oracle.UIA
{
    partial class ucUIAAdvise
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            Quest.Tuning.Common.CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUIAAdvise));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.ucUIAAdviseProgressGraph1 = new Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph();
            this.pnlProgressText = new DevExpress.XtraEditors.PanelControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.ucSQLAndIndexCounters1 = new Quest.Tuning.Oracle.UIA.ucSQLAndIndexCounters();
            this.lblSearchTimeLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblSinceLastLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblFoundAt = new DevExpress.XtraEditors.LabelControl();
            this.lblFoundAtLabel = new DevExpress.XtraEditors.LabelControl();
            this.lblSinceLastValue = new DevExpress.XtraEditors.LabelControl();
            this.lblSearchTimeValue = new DevExpress.XtraEditors.LabelControl();
            this.btnStop = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnlProgressFooter = new DevExpress.XtraEditors.PanelControl();
            this.vsFlowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.btnResult = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.hypShowAllGen = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.lblSearchProgressStatus = new DevExpress.XtraEditors.LabelControl();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanelAdv = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.pnlAdv = new DevExpress.XtraEditors.PanelControl();
            this.pnlAdvContent = new DevExpress.XtraEditors.PanelControl();
            this.pnlStopCondition = new DevExpress.XtraEditors.PanelControl();
            this.popupCtrlStopCondition = new Quest.Tuning.Common.DevExpressPopupContainerControl();
            this.chkRchEdtTotalDuration = new Quest.Tuning.Oracle.UIA.ucCheckRichEdit();
            this.chkRchEdtStagnantDuration = new Quest.Tuning.Oracle.UIA.ucCheckRichEdit();
            this.chkRchEdtPercent = new Quest.Tuning.Oracle.UIA.ucCheckRichEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.ucWindowsSchedule1 = new Quest.Tuning.SQLWorkload.ucWindowsSchedule();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.popContainerAdvOption = new DevExpress.XtraEditors.PopupContainerControl();
            this.ucAdvancedOption1 = new Quest.Tuning.Oracle.UIA.ucAdvancedOption();
            this.lblAdvOptionsContent = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.popEditAdvOption = new Quest.Tuning.Common.DevExpressPopupContainerEdit();
            this.flowLayoutPanel2 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.comboEdtGoal = new Quest.Tuning.Common.DevExpressCtrls.DevExpressImageComboBoxEdit();
            this.flowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.lblConnection = new System.Windows.Forms.Label();
            this.lblSchema = new System.Windows.Forms.Label();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.btnStart = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.pnlFooter = new DevExpress.XtraEditors.PanelControl();
            this.hypError = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.popupContainerError = new Quest.Tuning.Common.DevExpressPopupContainerControl();
            this.rtfError = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.lblProcessStatus = new DevExpress.XtraEditors.LabelControl();
            this.pnlProgress = new DevExpress.XtraEditors.PanelControl();
            this.pnlSQLWorkload = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.pnlSQLType = new DevExpress.XtraEditors.PanelControl();
            this.ucSQLCollectInfo1 = new Quest.Tuning.SQLWorkload.ucSQLCollectInfo();
            this.pnlReviewSQL = new DevExpress.XtraEditors.PanelControl();
            this.hypViewSQL = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.toolWindow1 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.basePanel1 = new Quest.Tuning.Common.BasePanel();
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager();
            this.toolWindow2 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.basePanel2 = new Quest.Tuning.Common.BasePanel();
            this.toolWindow3 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.xtraScrollableControl1 = new Quest.Tuning.Common.BasePanel();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.hlpAdviseMidUI = new System.Windows.Forms.HelpProvider();
            this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
            this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProgressText)).BeginInit();
            this.pnlProgressText.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProgressFooter)).BeginInit();
            this.pnlProgressFooter.SuspendLayout();
            this.vsFlowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypShowAllGen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            this.tableLayoutPanelAdv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAdv)).BeginInit();
            this.pnlAdv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAdvContent)).BeginInit();
            this.pnlAdvContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStopCondition)).BeginInit();
            this.pnlStopCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupCtrlStopCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popContainerAdvOption)).BeginInit();
            this.popContainerAdvOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popEditAdvOption.Properties)).BeginInit();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEdtGoal.Properties)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFooter)).BeginInit();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerError)).BeginInit();
            this.popupContainerError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProgress)).BeginInit();
            this.pnlProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQLWorkload)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQLType)).BeginInit();
            this.pnlSQLType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlReviewSQL)).BeginInit();
            this.pnlReviewSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypViewSQL.Properties)).BeginInit();
            this.toolWindow1.SuspendLayout();
            this.basePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.toolWindow2.SuspendLayout();
            this.basePanel2.SuspendLayout();
            this.toolWindow3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            this.toolWindowContainer3.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucUIAAdviseProgressGraph1
            // 
            this.ucUIAAdviseProgressGraph1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucUIAAdviseProgressGraph1.Appearance.BackColor")));
            this.ucUIAAdviseProgressGraph1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucUIAAdviseProgressGraph1, "ucUIAAdviseProgressGraph1");
            this.ucUIAAdviseProgressGraph1.Name = "ucUIAAdviseProgressGraph1";
            this.hlpAdviseMidUI.SetShowHelp(this.ucUIAAdviseProgressGraph1, ((bool)(resources.GetObject("ucUIAAdviseProgressGraph1.ShowHelp"))));
            this.ucUIAAdviseProgressGraph1.SummaryChartMode = default(Quest.Tuning.SQLWorkload.SummaryChartMode);
            this.ucUIAAdviseProgressGraph1.OnSelectGen += new Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph.voidGen(this.ucUIAAdviseProgressGraph1_OnSelectGen);
            // 
            // pnlProgressText
            // 
            this.pnlProgressText.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlProgressText.Appearance.BackColor")));
            this.pnlProgressText.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlProgressText, "pnlProgressText");
            this.pnlProgressText.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlProgressText.Controls.Add(this.baseTableLayoutPanel1);
            this.pnlProgressText.Name = "pnlProgressText";
            this.hlpAdviseMidUI.SetShowHelp(this.pnlProgressText, ((bool)(resources.GetObject("pnlProgressText.ShowHelp"))));
            this.pnlProgressText.SizeChanged += new System.EventHandler(this.pnlProgressText_SizeChanged);
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.ucSQLAndIndexCounters1, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.lblSearchTimeLabel, 1, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.lblSinceLastLabel, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lblFoundAt, 2, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.lblFoundAtLabel, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.lblSinceLastValue, 2, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lblSearchTimeValue, 2, 0);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            this.hlpAdviseMidUI.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
            // 
            // ucSQLAndIndexCounters1
            // 
            resources.ApplyResources(this.ucSQLAndIndexCounters1, "ucSQLAndIndexCounters1");
            this.ucSQLAndIndexCounters1.Name = "ucSQLAndIndexCounters1";
            this.baseTableLayoutPanel1.SetRowSpan(this.ucSQLAndIndexCounters1, 4);
            this.hlpAdviseMidUI.SetShowHelp(this.ucSQLAndIndexCounters1, ((bool)(resources.GetObject("ucSQLAndIndexCounters1.ShowHelp"))));
            this.ucSQLAndIndexCounters1.TabStop = false;
            // 
            // lblSearchTimeLabel
            // 
            resources.ApplyResources(this.lblSearchTimeLabel, "lblSearchTimeLabel");
            this.lblSearchTimeLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSearchTimeLabel.Appearance.ForeColor")));
            this.lblSearchTimeLabel.Name = "lblSearchTimeLabel";
            this.hlpAdviseMidUI.SetShowHelp(this.lblSearchTimeLabel, ((bool)(resources.GetObject("lblSearchTimeLabel.ShowHelp"))));
            // 
            // lblSinceLastLabel
            // 
            resources.ApplyResources(this.lblSinceLastLabel, "lblSinceLastLabel");
            this.lblSinceLastLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSinceLastLabel.Appearance.ForeColor")));
            this.lblSinceLastLabel.Name = "lblSinceLastLabel";
            this.hlpAdviseMidUI.SetShowHelp(this.lblSinceLastLabel, ((bool)(resources.GetObject("lblSinceLastLabel.ShowHelp"))));
            // 
            // lblFoundAt
            // 
            resources.ApplyResources(this.lblFoundAt, "lblFoundAt");
            this.lblFoundAt.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblFoundAt.Appearance.ForeColor")));
            this.lblFoundAt.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblFoundAt.Name = "lblFoundAt";
            this.hlpAdviseMidUI.SetShowHelp(this.lblFoundAt, ((bool)(resources.GetObject("lblFoundAt.ShowHelp"))));
            // 
            // lblFoundAtLabel
            // 
            resources.ApplyResources(this.lblFoundAtLabel, "lblFoundAtLabel");
            this.lblFoundAtLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblFoundAtLabel.Appearance.ForeColor")));
            this.lblFoundAtLabel.Name = "lblFoundAtLabel";
            this.hlpAdviseMidUI.SetShowHelp(this.lblFoundAtLabel, ((bool)(resources.GetObject("lblFoundAtLabel.ShowHelp"))));
            // 
            // lblSinceLastValue
            // 
            resources.ApplyResources(this.lblSinceLastValue, "lblSinceLastValue");
            this.lblSinceLastValue.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSinceLastValue.Appearance.ForeColor")));
            this.lblSinceLastValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblSinceLastValue.Name = "lblSinceLastValue";
            this.hlpAdviseMidUI.SetShowHelp(this.lblSinceLastValue, ((bool)(resources.GetObject("lblSinceLastValue.ShowHelp"))));
            // 
            // lblSearchTimeValue
            // 
            resources.ApplyResources(this.lblSearchTimeValue, "lblSearchTimeValue");
            this.lblSearchTimeValue.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSearchTimeValue.Appearance.ForeColor")));
            this.lblSearchTimeValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblSearchTimeValue.Name = "lblSearchTimeValue";
            this.hlpAdviseMidUI.SetShowHelp(this.lblSearchTimeValue, ((bool)(resources.GetObject("lblSearchTimeValue.ShowHelp"))));
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.AutosizeGroupID = "SearchProcessControl";
            this.btnStop.Name = "btnStop";
            this.hlpAdviseMidUI.SetShowHelp(this.btnStop, ((bool)(resources.GetObject("btnStop.ShowHelp"))));
            this.btnStop.Click += new System.EventHandler(this.btnPauseResume_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl6.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            this.hlpAdviseMidUI.SetShowHelp(this.labelControl6, ((bool)(resources.GetObject("labelControl6.ShowHelp"))));
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            this.hlpAdviseMidUI.SetShowHelp(this.labelControl3, ((bool)(resources.GetObject("labelControl3.ShowHelp"))));
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.hlpAdviseMidUI.SetShowHelp(this.labelControl4, ((bool)(resources.GetObject("labelControl4.ShowHelp"))));
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.ucUIAAdviseProgressGraph1);
            this.panelControl1.Controls.Add(this.pnlProgressText);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            this.hlpAdviseMidUI.SetShowHelp(this.panelControl1, ((bool)(resources.GetObject("panelControl1.ShowHelp"))));
            this.panelControl1.TabStop = true;
            // 
            // pnlProgressFooter
            // 
            this.pnlProgressFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlProgressFooter.Controls.Add(this.vsFlowLayoutPanel2);
            this.pnlProgressFooter.Controls.Add(this.panelControl5);
            resources.ApplyResources(this.pnlProgressFooter, "pnlProgressFooter");
            this.pnlProgressFooter.Name = "pnlProgressFooter";
            this.hlpAdviseMidUI.SetShowHelp(this.pnlProgressFooter, ((bool)(resources.GetObject("pnlProgressFooter.ShowHelp"))));
            // 
            // vsFlowLayoutPanel2
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
            this.vsFlowLayoutPanel2.Controls.Add(this.btnResult);
            this.vsFlowLayoutPanel2.Controls.Add(this.hypShowAllGen);
            this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
            this.hlpAdviseMidUI.SetShowHelp(this.vsFlowLayoutPanel2, ((bool)(resources.GetObject("vsFlowLayoutPanel2.ShowHelp"))));
            // 
            // btnResult
            // 
            resources.ApplyResources(this.btnResult, "btnResult");
            this.btnResult.Name = "btnResult";
            this.hlpAdviseMidUI.SetShowHelp(this.btnResult, ((bool)(resources.GetObject("btnResult.ShowHelp"))));
            this.btnResult.Click += new System.EventHandler(this.btnResult_Click);
            // 
            // hypShowAllGen
            // 
            resources.ApplyResources(this.hypShowAllGen, "hypShowAllGen");
            this.hypShowAllGen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypShowAllGen.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.hypShowAllGen.Name = "hypShowAllGen";
            this.hypShowAllGen.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypShowAllGen.Properties.Appearance.Font")));
            this.hypShowAllGen.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypShowAllGen.Properties.Appearance.ForeColor")));
            this.hypShowAllGen.Properties.Appearance.Options.UseFont = true;
            this.hypShowAllGen.Properties.Appearance.Options.UseForeColor = true;
            this.hypShowAllGen.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypShowAllGen.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hlpAdviseMidUI.SetShowHelp(this.hypShowAllGen, ((bool)(resources.GetObject("hypShowAllGen.ShowHelp"))));
            this.hypShowAllGen.UseParentColorIfTransparent = true;
            this.hypShowAllGen.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypShowAllGen_OpenLink);
            // 
            // panelControl5
            // 
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.lblSearchProgressStatus);
            this.panelControl5.Name = "panelControl5";
            this.hlpAdviseMidUI.SetShowHelp(this.panelControl5, ((bool)(resources.GetObject("panelControl5.ShowHelp"))));
            // 
            // lblSearchProgressStatus
            // 
            this.lblSearchProgressStatus.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSearchProgressStatus.Appearance.ForeColor")));
            resources.ApplyResources(this.lblSearchProgressStatus, "lblSearchProgressStatus");
            this.lblSearchProgressStatus.Name = "lblSearchProgressStatus";
            this.hlpAdviseMidUI.SetShowHelp(this.lblSearchProgressStatus, ((bool)(resources.GetObject("lblSearchProgressStatus.ShowHelp"))));
            // 
            // panelControl6
            // 
            this.panelControl6.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl6.Appearance.BackColor")));
            this.panelControl6.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.tableLayoutPanelAdv);
            this.panelControl6.Controls.Add(this.flowLayoutPanel2);
            this.panelControl6.Controls.Add(this.flowLayoutPanel1);
            this.panelControl6.Name = "panelControl6";
            this.hlpAdviseMidUI.SetShowHelp(this.panelControl6, ((bool)(resources.GetObject("panelControl6.ShowHelp"))));
            this.panelControl6.TabStop = true;
            // 
            // tableLayoutPanelAdv
            // 
            resources.ApplyResources(this.tableLayoutPanelAdv, "tableLayoutPanelAdv");
            this.tableLayoutPanelAdv.Controls.Add(this.pnlAdv, 0, 0);
            this.tableLayoutPanelAdv.Controls.Add(this.panelControl8, 1, 0);
            this.tableLayoutPanelAdv.Name = "tableLayoutPanelAdv";
            this.tableLayoutPanelAdv.TabStop = true;
            this.hlpAdviseMidUI.SetShowHelp(this.tableLayoutPanelAdv, ((bool)(resources.GetObject("tableLayoutPanelAdv.ShowHelp"))));
            this.tableLayoutPanelAdv.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanelAdv_Paint);
            // 
            // pnlAdv
            // 
            resources.ApplyResources(this.pnlAdv, "pnlAdv");
            this.pnlAdv.Appearance.Options.UseBackColor = true;
            this.pnlAdv.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAdv.Controls.Add(this.pnlAdvContent);
            this.pnlAdv.Name = "pnlAdv";
            this.hlpAdviseMidUI.SetShowHelp(this.pnlAdv, ((bool)(resources.GetObject("pnlAdv.ShowHelp"))));
            this.pnlAdv.TabStop = true;
            // 
            // pnlAdvContent
            // 
            resources.ApplyResources(this.pnlAdvContent, "pnlAdvContent");
            this.pnlAdvContent.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlAdvContent.Controls.Add(this.pnlStopCondition);
            this.pnlAdvContent.Controls.Add(this.ucWindowsSchedule1);
            this.pnlAdvContent.Controls.Add(this.labelControl8);
            this.pnlAdvContent.Name = "pnlAdvContent";
            this.hlpAdviseMidUI.SetShowHelp(this.pnlAdvContent, ((bool)(resources.GetObject("pnlAdvContent.ShowHelp"))));
            this.pnlAdvContent.TabStop = true;
            // 
            // pnlStopCondition
            // 
            resources.ApplyResources(this.pnlStopCondition, "pnlStopCondition");
            this.pnlStopCondition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlStopCondition.Controls.Add(this.popupCtrlStopCondition);
            this.pnlStopCondition.Controls.Add(this.chkRchEdtTotalDuration);
            this.pnlStopCondition.Controls.Add(this.chkRchEdtStagnantDuration);
            this.pnlStopCondition.Controls.Add(this.chkRchEdtPercent);
            this.pnlStopCondition.Controls.Add(this.labelControl12);
            this.pnlStopCondition.Name = "pnlStopCondition";
            this.hlpAdviseMidUI.SetShowHelp(this.pnlStopCondition, ((bool)(resources.GetObject("pnlStopCondition.ShowHelp"))));
            this.pnlStopCondition.TabStop = true;
            // 
            // popupCtrlStopCondition
            // 
            resources.ApplyResources(this.popupCtrlStopCondition, "popupCtrlStopCondition");
            this.popupCtrlStopCondition.Name = "popupCtrlStopCondition";
            this.hlpAdviseMidUI.SetShowHelp(this.popupCtrlStopCondition, ((bool)(resources.GetObject("popupCtrlStopCondition.ShowHelp"))));
            // 
            // chkRchEdtTotalDuration
            // 
            resources.ApplyResources(this.chkRchEdtTotalDuration, "chkRchEdtTotalDuration");
            this.chkRchEdtTotalDuration.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkRchEdtTotalDuration.Appearance.BackColor")));
            this.chkRchEdtTotalDuration.Appearance.Options.UseBackColor = true;
            this.chkRchEdtTotalDuration.Checked = false;
            this.chkRchEdtTotalDuration.Name = "chkRchEdtTotalDuration";
            this.hlpAdviseMidUI.SetShowHelp(this.chkRchEdtTotalDuration, ((bool)(resources.GetObject("chkRchEdtTotalDuration.ShowHelp"))));
            this.chkRchEdtTotalDuration.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.chkRchEdtTotalDuration_LinkClicked);
            this.chkRchEdtTotalDuration.CheckedChanged += new System.EventHandler(this.chkRchEdt_CheckedChanged);
            // 
            // chkRchEdtStagnantDuration
            // 
            resources.ApplyResources(this.chkRchEdtStagnantDuration, "chkRchEdtStagnantDuration");
            this.chkRchEdtStagnantDuration.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkRchEdtStagnantDuration.Appearance.BackColor")));
            this.chkRchEdtStagnantDuration.Appearance.Options.UseBackColor = true;
            this.chkRchEdtStagnantDuration.Checked = false;
            this.chkRchEdtStagnantDuration.Name = "chkRchEdtStagnantDuration";
            this.hlpAdviseMidUI.SetShowHelp(this.chkRchEdtStagnantDuration, ((bool)(resources.GetObject("chkRchEdtStagnantDuration.ShowHelp"))));
            this.chkRchEdtStagnantDuration.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.chkRchEdtStagnantDuration_LinkClicked);
            this.chkRchEdtStagnantDuration.CheckedChanged += new System.EventHandler(this.chkRchEdt_CheckedChanged);
            // 
            // chkRchEdtPercent
            // 
            resources.ApplyResources(this.chkRchEdtPercent, "chkRchEdtPercent");
            this.chkRchEdtPercent.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("chkRchEdtPercent.Appearance.BackColor")));
            this.chkRchEdtPercent.Appearance.Options.UseBackColor = true;
            this.chkRchEdtPercent.Checked = false;
            this.chkRchEdtPercent.Name = "chkRchEdtPercent";
            this.hlpAdviseMidUI.SetShowHelp(this.chkRchEdtPercent, ((bool)(resources.GetObject("chkRchEdtPercent.ShowHelp"))));
            this.chkRchEdtPercent.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.chkRchEdtPercent_LinkClicked);
            this.chkRchEdtPercent.CheckedChanged += new System.EventHandler(this.chkRchEdt_CheckedChanged);
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl12.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            this.hlpAdviseMidUI.SetShowHelp(this.labelControl12, ((bool)(resources.GetObject("labelControl12.ShowHelp"))));
            // 
            // ucWindowsSchedule1
            // 
            this.ucWindowsSchedule1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucWindowsSchedule1.Appearance.BackColor")));
            this.ucWindowsSchedule1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucWindowsSchedule1, "ucWindowsSchedule1");
            this.ucWindowsSchedule1.IsSettingInEffect = false;
            this.ucWindowsSchedule1.Name = "ucWindowsSchedule1";
            this.ucWindowsSchedule1.Schedule = null;
            this.hlpAdviseMidUI.SetShowHelp(this.ucWindowsSchedule1, ((bool)(resources.GetObject("ucWindowsSchedule1.ShowHelp"))));
            this.ucWindowsSchedule1.Load += new System.EventHandler(this.ucWindowsSchedule1_Load);
            this.ucWindowsSchedule1.Enter += new System.EventHandler(this.ucWindowsSchedule1_Enter);
            this.ucWindowsSchedule1.Leave += new System.EventHandler(this.ucWindowsSchedule1_Leave);
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl8.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            this.hlpAdviseMidUI.SetShowHelp(this.labelControl8, ((bool)(resources.GetObject("labelControl8.ShowHelp"))));
            // 
            // panelControl8
            // 
            resources.ApplyResources(this.panelControl8, "panelControl8");
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.popContainerAdvOption);
            this.panelControl8.Controls.Add(this.lblAdvOptionsContent);
            this.panelControl8.Controls.Add(this.panelControl4);
            this.panelControl8.Name = "panelControl8";
            this.hlpAdviseMidUI.SetShowHelp(this.panelControl8, ((bool)(resources.GetObject("panelControl8.ShowHelp"))));
            // 
            // popContainerAdvOption
            // 
            resources.ApplyResources(this.popContainerAdvOption, "popContainerAdvOption");
            this.popContainerAdvOption.Controls.Add(this.ucAdvancedOption1);
            this.popContainerAdvOption.Name = "popContainerAdvOption";
            this.hlpAdviseMidUI.SetShowHelp(this.popContainerAdvOption, ((bool)(resources.GetObject("popContainerAdvOption.ShowHelp"))));
            // 
            // ucAdvancedOption1
            // 
            this.ucAdvancedOption1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAdvancedOption1.Appearance.BackColor")));
            this.ucAdvancedOption1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucAdvancedOption1, "ucAdvancedOption1");
            this.ucAdvancedOption1.Name = "ucAdvancedOption1";
            this.hlpAdviseMidUI.SetShowHelp(this.ucAdvancedOption1, ((bool)(resources.GetObject("ucAdvancedOption1.ShowHelp"))));
            this.ucAdvancedOption1.OnEditValueChanged += new System.EventHandler(this.ucAdvancedOption1_OnEditValueChanged);
            // 
            // lblAdvOptionsContent
            // 
            this.lblAdvOptionsContent.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblAdvOptionsContent.Appearance.ForeColor")));
            resources.ApplyResources(this.lblAdvOptionsContent, "lblAdvOptionsContent");
            this.lblAdvOptionsContent.Name = "lblAdvOptionsContent";
            this.hlpAdviseMidUI.SetShowHelp(this.lblAdvOptionsContent, ((bool)(resources.GetObject("lblAdvOptionsContent.ShowHelp"))));
            // 
            // panelControl4
            // 
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.popEditAdvOption);
            this.panelControl4.Name = "panelControl4";
            this.hlpAdviseMidUI.SetShowHelp(this.panelControl4, ((bool)(resources.GetObject("panelControl4.ShowHelp"))));
            // 
            // popEditAdvOption
            // 
            this.popEditAdvOption.AutoSetPopupFormMinWidth = false;
            resources.ApplyResources(this.popEditAdvOption, "popEditAdvOption");
            this.popEditAdvOption.CustomPopupFormBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.popEditAdvOption.Name = "popEditAdvOption";
            this.popEditAdvOption.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popEditAdvOption.Properties.Appearance.BackColor")));
            this.popEditAdvOption.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("popEditAdvOption.Properties.Appearance.Font")));
            this.popEditAdvOption.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("popEditAdvOption.Properties.Appearance.ForeColor")));
            this.popEditAdvOption.Properties.Appearance.Options.UseBackColor = true;
            this.popEditAdvOption.Properties.Appearance.Options.UseFont = true;
            this.popEditAdvOption.Properties.Appearance.Options.UseForeColor = true;
            this.popEditAdvOption.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("popEditAdvOption.Properties.AppearanceDisabled.BackColor")));
            this.popEditAdvOption.Properties.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("popEditAdvOption.Properties.AppearanceDisabled.ForeColor")));
            this.popEditAdvOption.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.popEditAdvOption.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.popEditAdvOption.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popEditAdvOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("popEditAdvOption.Properties.Buttons"))), resources.GetString("popEditAdvOption.Properties.Buttons1"), ((int)(resources.GetObject("popEditAdvOption.Properties.Buttons2"))), ((bool)(resources.GetObject("popEditAdvOption.Properties.Buttons3"))), ((bool)(resources.GetObject("popEditAdvOption.Properties.Buttons4"))), ((bool)(resources.GetObject("popEditAdvOption.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("popEditAdvOption.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("popEditAdvOption.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("popEditAdvOption.Properties.Buttons8"), resources.GetObject("popEditAdvOption.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("popEditAdvOption.Properties.Buttons10"))), ((bool)(resources.GetObject("popEditAdvOption.Properties.Buttons11"))))});
            this.popEditAdvOption.Properties.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.popEditAdvOption.Properties.PopupControl = this.popContainerAdvOption;
            this.popEditAdvOption.Properties.PopupFormMinSize = new System.Drawing.Size(440, 220);
            this.hlpAdviseMidUI.SetShowHelp(this.popEditAdvOption, ((bool)(resources.GetObject("popEditAdvOption.ShowHelp"))));
            this.popEditAdvOption.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popEditAdvOption_QueryPopUp);
            this.popEditAdvOption.MouseLeave += new System.EventHandler(this.PretendLinkEdit_MouseLeave);
            this.popEditAdvOption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PretendLinkEdit_MouseMove);
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.labelControl6);
            this.flowLayoutPanel2.Controls.Add(this.comboEdtGoal);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.hlpAdviseMidUI.SetShowHelp(this.flowLayoutPanel2, ((bool)(resources.GetObject("flowLayoutPanel2.ShowHelp"))));
            // 
            // comboEdtGoal
            // 
            resources.ApplyResources(this.comboEdtGoal, "comboEdtGoal");
            this.comboEdtGoal.Name = "comboEdtGoal";
            this.comboEdtGoal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboEdtGoal.Properties.Buttons"))))});
            this.comboEdtGoal.Properties.NullText = resources.GetString("comboEdtGoal.Properties.NullText");
            this.hlpAdviseMidUI.SetShowHelp(this.comboEdtGoal, ((bool)(resources.GetObject("comboEdtGoal.ShowHelp"))));
            this.comboEdtGoal.EditValueChanged += new System.EventHandler(this.GoalEditValueChanged);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.labelControl3);
            this.flowLayoutPanel1.Controls.Add(this.lblConnection);
            this.flowLayoutPanel1.Controls.Add(this.labelControl4);
            this.flowLayoutPanel1.Controls.Add(this.lblSchema);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.hlpAdviseMidUI.SetShowHelp(this.flowLayoutPanel1, ((bool)(resources.GetObject("flowLayoutPanel1.ShowHelp"))));
            // 
            // lblConnection
            // 
            resources.ApplyResources(this.lblConnection, "lblConnection");
            this.lblConnection.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblConnection.Name = "lblConnection";
            this.hlpAdviseMidUI.SetShowHelp(this.lblConnection, ((bool)(resources.GetObject("lblConnection.ShowHelp"))));
            this.lblConnection.MouseLeave += new System.EventHandler(this.rchEdtSQL_MouseLeave);
            this.lblConnection.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblConnection_MouseMove);
            // 
            // lblSchema
            // 
            resources.ApplyResources(this.lblSchema, "lblSchema");
            this.lblSchema.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblSchema.Name = "lblSchema";
            this.hlpAdviseMidUI.SetShowHelp(this.lblSchema, ((bool)(resources.GetObject("lblSchema.ShowHelp"))));
            this.lblSchema.MouseLeave += new System.EventHandler(this.rchEdtSQL_MouseLeave);
            this.lblSchema.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblSchema_MouseMove);
            // 
            // toolTipController1
            // 
            this.toolTipController1.AutoPopDelay = 50000;
            this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // panelControl3
            // 
            this.panelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl3.Appearance.BackColor")));
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.vsFlowLayoutPanel1);
            this.panelControl3.Controls.Add(this.pnlFooter);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            this.hlpAdviseMidUI.SetShowHelp(this.panelControl3, ((bool)(resources.GetObject("panelControl3.ShowHelp"))));
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.btnStop);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnStart);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            this.hlpAdviseMidUI.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.AutosizeGroupID = "SearchProcessControl";
            this.btnStart.Name = "btnStart";
            this.hlpAdviseMidUI.SetShowHelp(this.btnStart, ((bool)(resources.GetObject("btnStart.ShowHelp"))));
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlFooter.Controls.Add(this.hypError);
            this.pnlFooter.Controls.Add(this.popupContainerError);
            this.pnlFooter.Controls.Add(this.lblProcessStatus);
            resources.ApplyResources(this.pnlFooter, "pnlFooter");
            this.pnlFooter.Name = "pnlFooter";
            this.hlpAdviseMidUI.SetShowHelp(this.pnlFooter, ((bool)(resources.GetObject("pnlFooter.ShowHelp"))));
            // 
            // hypError
            // 
            resources.ApplyResources(this.hypError, "hypError");
            this.hypError.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypError.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.hypError.Name = "hypError";
            this.hypError.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypError.Properties.Appearance.BackColor")));
            this.hypError.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypError.Properties.Appearance.ForeColor")));
            this.hypError.Properties.Appearance.Options.UseBackColor = true;
            this.hypError.Properties.Appearance.Options.UseForeColor = true;
            this.hypError.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypError.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hlpAdviseMidUI.SetShowHelp(this.hypError, ((bool)(resources.GetObject("hypError.ShowHelp"))));
            this.hypError.UseParentColorIfTransparent = true;
            this.hypError.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypError_OpenLink);
            // 
            // popupContainerError
            // 
            this.popupContainerError.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupContainerError.Appearance.BackColor")));
            this.popupContainerError.Appearance.Options.UseBackColor = true;
            this.popupContainerError.Controls.Add(this.rtfError);
            resources.ApplyResources(this.popupContainerError, "popupContainerError");
            this.popupContainerError.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.popupContainerError.LookAndFeel.UseDefaultLookAndFeel = false;
            this.popupContainerError.Name = "popupContainerError";
            this.hlpAdviseMidUI.SetShowHelp(this.popupContainerError, ((bool)(resources.GetObject("popupContainerError.ShowHelp"))));
            // 
            // rtfError
            // 
            this.rtfError.AllowFocus = false;
            this.rtfError.BackColor = System.Drawing.Color.AliceBlue;
            this.rtfError.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfError.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.rtfError, "rtfError");
            this.rtfError.LinkFontSize = 17;
            this.rtfError.Name = "rtfError";
            this.rtfError.ReadOnly = true;
            this.rtfError.RowHeightMargin = 4;
            this.hlpAdviseMidUI.SetShowHelp(this.rtfError, ((bool)(resources.GetObject("rtfError.ShowHelp"))));
            // 
            // lblProcessStatus
            // 
            this.lblProcessStatus.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblProcessStatus.Appearance.ForeColor")));
            resources.ApplyResources(this.lblProcessStatus, "lblProcessStatus");
            this.lblProcessStatus.Name = "lblProcessStatus";
            this.hlpAdviseMidUI.SetShowHelp(this.lblProcessStatus, ((bool)(resources.GetObject("lblProcessStatus.ShowHelp"))));
            // 
            // pnlProgress
            // 
            this.pnlProgress.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlProgress.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.pnlProgress, "pnlProgress");
            this.pnlProgress.Name = "pnlProgress";
            this.hlpAdviseMidUI.SetShowHelp(this.pnlProgress, ((bool)(resources.GetObject("pnlProgress.ShowHelp"))));
            this.pnlProgress.TabStop = true;
            // 
            // pnlSQLWorkload
            // 
            this.pnlSQLWorkload.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlSQLWorkload.Appearance.BackColor")));
            this.pnlSQLWorkload.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlSQLWorkload, "pnlSQLWorkload");
            this.pnlSQLWorkload.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSQLWorkload.Name = "pnlSQLWorkload";
            this.hlpAdviseMidUI.SetShowHelp(this.pnlSQLWorkload, ((bool)(resources.GetObject("pnlSQLWorkload.ShowHelp"))));
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel2.Controls.Add(this.pnlSQLType, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlReviewSQL, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.hlpAdviseMidUI.SetShowHelp(this.tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));
            // 
            // pnlSQLType
            // 
            this.pnlSQLType.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlSQLType.Appearance.BackColor")));
            this.pnlSQLType.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlSQLType, "pnlSQLType");
            this.pnlSQLType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlSQLType.Controls.Add(this.ucSQLCollectInfo1);
            this.pnlSQLType.Name = "pnlSQLType";
            this.hlpAdviseMidUI.SetShowHelp(this.pnlSQLType, ((bool)(resources.GetObject("pnlSQLType.ShowHelp"))));
            // 
            // ucSQLCollectInfo1
            // 
            this.ucSQLCollectInfo1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucSQLCollectInfo1.Appearance.BackColor")));
            this.ucSQLCollectInfo1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucSQLCollectInfo1, "ucSQLCollectInfo1");
            this.ucSQLCollectInfo1.Name = "ucSQLCollectInfo1";
            this.hlpAdviseMidUI.SetShowHelp(this.ucSQLCollectInfo1, ((bool)(resources.GetObject("ucSQLCollectInfo1.ShowHelp"))));
            // 
            // pnlReviewSQL
            // 
            this.pnlReviewSQL.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlReviewSQL.Appearance.BackColor")));
            this.pnlReviewSQL.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlReviewSQL, "pnlReviewSQL");
            this.pnlReviewSQL.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlReviewSQL.Controls.Add(this.hypViewSQL);
            this.pnlReviewSQL.Name = "pnlReviewSQL";
            this.hlpAdviseMidUI.SetShowHelp(this.pnlReviewSQL, ((bool)(resources.GetObject("pnlReviewSQL.ShowHelp"))));
            // 
            // hypViewSQL
            // 
            resources.ApplyResources(this.hypViewSQL, "hypViewSQL");
            this.hypViewSQL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypViewSQL.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.hypViewSQL.Name = "hypViewSQL";
            this.hypViewSQL.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypViewSQL.Properties.Appearance.Font")));
            this.hypViewSQL.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypViewSQL.Properties.Appearance.ForeColor")));
            this.hypViewSQL.Properties.Appearance.Options.UseFont = true;
            this.hypViewSQL.Properties.Appearance.Options.UseForeColor = true;
            this.hypViewSQL.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypViewSQL.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hlpAdviseMidUI.SetShowHelp(this.hypViewSQL, ((bool)(resources.GetObject("hypViewSQL.ShowHelp"))));
            this.hypViewSQL.UseParentColorIfTransparent = true;
            this.hypViewSQL.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypSQL_OpenLink);
            // 
            // toolWindow1
            // 
            this.toolWindow1.BackgroundFill = new ActiproSoftware.Drawing.SolidColorBackgroundFill(System.Drawing.Color.White);
            this.toolWindow1.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow1.CanDockHostRight = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow1.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow1.Controls.Add(this.basePanel1);
            resources.ApplyResources(this.toolWindow1, "toolWindow1");
            this.toolWindow1.DockedSize = new System.Drawing.Size(227, 325);
            this.toolWindow1.DockManager = this.dockManager1;
            this.toolWindow1.Key = "SQLWorkload";
            this.toolWindow1.Name = "toolWindow1";
            this.hlpAdviseMidUI.SetShowHelp(this.toolWindow1, ((bool)(resources.GetObject("toolWindow1.ShowHelp"))));
            this.toolWindow1.Click += new System.EventHandler(this.toolWindow1_Click);
            // 
            // basePanel1
            // 
            resources.ApplyResources(this.basePanel1, "basePanel1");
            this.basePanel1.BackColor = System.Drawing.Color.Transparent;
            this.basePanel1.Controls.Add(this.tableLayoutPanel2);
            this.basePanel1.Controls.Add(this.pnlSQLWorkload);
            this.basePanel1.Name = "basePanel1";
            this.hlpAdviseMidUI.SetShowHelp(this.basePanel1, ((bool)(resources.GetObject("basePanel1.ShowHelp"))));
            // 
            // dockManager1
            // 
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.VSNet2005AllTabsUsePinInsteadOfMaximize;
            this.dockManager1.HostContainerControl = this;
            // 
            // toolWindow2
            // 
            resources.ApplyResources(this.toolWindow2, "toolWindow2");
            this.toolWindow2.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow2.Controls.Add(this.basePanel2);
            this.toolWindow2.DockedSize = new System.Drawing.Size(35, 320);
            this.toolWindow2.DockManager = this.dockManager1;
            this.toolWindow2.Key = "SearchProgress";
            this.toolWindow2.Name = "toolWindow2";
            this.hlpAdviseMidUI.SetShowHelp(this.toolWindow2, ((bool)(resources.GetObject("toolWindow2.ShowHelp"))));
            // 
            // basePanel2
            // 
            resources.ApplyResources(this.basePanel2, "basePanel2");
            this.basePanel2.BackColor = System.Drawing.Color.White;
            this.basePanel2.Controls.Add(this.pnlProgress);
            this.basePanel2.Controls.Add(this.pnlProgressFooter);
            this.basePanel2.Name = "basePanel2";
            this.hlpAdviseMidUI.SetShowHelp(this.basePanel2, ((bool)(resources.GetObject("basePanel2.ShowHelp"))));
            // 
            // toolWindow3
            // 
            this.toolWindow3.BackgroundFill = new ActiproSoftware.Drawing.SolidColorBackgroundFill(System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))))
            );
            this.toolWindow3.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow3.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.toolWindow3.Controls.Add(this.panelControl7);
            resources.ApplyResources(this.toolWindow3, "toolWindow3");
            this.toolWindow3.DockedSize = new System.Drawing.Size(849, 255);
            this.toolWindow3.DockManager = this.dockManager1;
            this.toolWindow3.Key = "ProcessControl";
            this.toolWindow3.Name = "toolWindow3";
            this.hlpAdviseMidUI.SetShowHelp(this.toolWindow3, ((bool)(resources.GetObject("toolWindow3.ShowHelp"))));
            // 
            // panelControl7
            // 
            this.panelControl7.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl7.Appearance.BackColor")));
            this.panelControl7.Appearance.Options.UseBackColor = true;
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.xtraScrollableControl1);
            this.panelControl7.Controls.Add(this.panelControl3);
            resources.ApplyResources(this.panelControl7, "panelControl7");
            this.panelControl7.Name = "panelControl7";
            this.hlpAdviseMidUI.SetShowHelp(this.panelControl7, ((bool)(resources.GetObject("panelControl7.ShowHelp"))));
            this.panelControl7.TabStop = true;
            // 
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.BackColor = System.Drawing.Color.Transparent;
            this.xtraScrollableControl1.Controls.Add(this.panelControl6);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.hlpAdviseMidUI.SetShowHelp(this.xtraScrollableControl1, ((bool)(resources.GetObject("xtraScrollableControl1.ShowHelp"))));
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.toolWindow1);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            this.hlpAdviseMidUI.SetShowHelp(this.toolWindowContainer1, ((bool)(resources.GetObject("toolWindowContainer1.ShowHelp"))));
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.toolWindow3);
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            this.hlpAdviseMidUI.SetShowHelp(this.toolWindowContainer3, ((bool)(resources.GetObject("toolWindowContainer3.ShowHelp"))));
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.toolWindow2);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            this.hlpAdviseMidUI.SetShowHelp(this.toolWindowContainer2, ((bool)(resources.GetObject("toolWindowContainer2.ShowHelp"))));
            // 
            // autoHideTabStripPanel1
            // 
            this.autoHideTabStripPanel1.AllowDrop = true;
            resources.ApplyResources(this.autoHideTabStripPanel1, "autoHideTabStripPanel1");
            this.autoHideTabStripPanel1.DockManager = this.dockManager1;
            this.autoHideTabStripPanel1.Name = "autoHideTabStripPanel1";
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
            this.autoHideContainer4.AutoHideTabStripPanel = this.autoHideTabStripPanel4;
            this.autoHideContainer4.DockManager = this.dockManager1;
            resources.ApplyResources(this.autoHideContainer4, "autoHideContainer4");
            this.autoHideContainer4.Name = "autoHideContainer4";
            // 
            // ucUIAAdvise
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucUIAAdvise.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolWindowContainer1);
            this.Controls.Add(this.toolWindowContainer3);
            this.Controls.Add(this.autoHideContainer1);
            this.Controls.Add(this.autoHideContainer2);
            this.Controls.Add(this.toolWindowContainer2);
            this.Controls.Add(this.autoHideContainer3);
            this.Controls.Add(this.autoHideContainer4);
            this.Controls.Add(this.autoHideTabStripPanel2);
            this.Controls.Add(this.autoHideTabStripPanel4);
            this.Controls.Add(this.autoHideTabStripPanel3);
            this.Controls.Add(this.autoHideTabStripPanel1);
            this.Name = "ucUIAAdvise";
            this.hlpAdviseMidUI.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucUIAAdvise_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlProgressText)).EndInit();
            this.pnlProgressText.ResumeLayout(false);
            this.pnlProgressText.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProgressFooter)).EndInit();
            this.pnlProgressFooter.ResumeLayout(false);
            this.pnlProgressFooter.PerformLayout();
            this.vsFlowLayoutPanel2.ResumeLayout(false);
            this.vsFlowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypShowAllGen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            this.panelControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            this.panelControl6.PerformLayout();
            this.tableLayoutPanelAdv.ResumeLayout(false);
            this.tableLayoutPanelAdv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAdv)).EndInit();
            this.pnlAdv.ResumeLayout(false);
            this.pnlAdv.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlAdvContent)).EndInit();
            this.pnlAdvContent.ResumeLayout(false);
            this.pnlAdvContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStopCondition)).EndInit();
            this.pnlStopCondition.ResumeLayout(false);
            this.pnlStopCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupCtrlStopCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            this.panelControl8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popContainerAdvOption)).EndInit();
            this.popContainerAdvOption.ResumeLayout(false);
            this.popContainerAdvOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popEditAdvOption.Properties)).EndInit();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEdtGoal.Properties)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlFooter)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerError)).EndInit();
            this.popupContainerError.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlProgress)).EndInit();
            this.pnlProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQLWorkload)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSQLType)).EndInit();
            this.pnlSQLType.ResumeLayout(false);
            this.pnlSQLType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlReviewSQL)).EndInit();
            this.pnlReviewSQL.ResumeLayout(false);
            this.pnlReviewSQL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypViewSQL.Properties)).EndInit();
            this.toolWindow1.ResumeLayout(false);
            this.basePanel1.ResumeLayout(false);
            this.basePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.toolWindow2.ResumeLayout(false);
            this.basePanel2.ResumeLayout(false);
            this.toolWindow3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            this.panelControl7.PerformLayout();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.toolWindowContainer1.ResumeLayout(false);
            this.toolWindowContainer3.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph ucUIAAdviseProgressGraph1;
        private DevExpress.XtraEditors.PanelControl pnlProgressText;
        private DevExpress.XtraEditors.LabelControl lblSearchTimeLabel;
        private DevExpress.XtraEditors.LabelControl lblSinceLastValue;
        private DevExpress.XtraEditors.LabelControl lblSearchTimeValue;
        private DevExpress.XtraEditors.LabelControl lblSinceLastLabel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnStop;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl pnlSQLWorkload;
        private DevExpress.XtraEditors.PanelControl pnlProgress;
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow3;
        private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow2;
        private DevExpress.XtraEditors.PanelControl pnlProgressFooter;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnResult;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl lblProcessStatus;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnStart;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private DevExpress.XtraEditors.LabelControl lblSearchProgressStatus;
        private DevExpress.XtraEditors.PopupContainerControl popContainerAdvOption;
        private Quest.Tuning.Common.DevExpressPopupContainerEdit popEditAdvOption;
        private ucAdvancedOption ucAdvancedOption1;
        private Quest.Tuning.Common.DevExpressCtrls.DevExpressImageComboBoxEdit comboEdtGoal;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.PanelControl pnlAdv;
        private DevExpress.XtraEditors.PanelControl pnlAdvContent;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private Quest.Tuning.Common.BaseTableLayoutPanel tableLayoutPanelAdv;
        private DevExpress.XtraEditors.LabelControl lblFoundAt;
        private DevExpress.XtraEditors.LabelControl lblFoundAtLabel;
        private System.Windows.Forms.HelpProvider hlpAdviseMidUI;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private Quest.Tuning.Common.BasePanel xtraScrollableControl1;
        private DevExpress.XtraEditors.PanelControl pnlFooter;
        private DevExpress.XtraEditors.PanelControl pnlStopCondition;
        private Quest.Tuning.Common.DevExpressPopupContainerControl popupCtrlStopCondition;
        private ucCheckRichEdit chkRchEdtTotalDuration;
        private ucCheckRichEdit chkRchEdtStagnantDuration;
        private ucCheckRichEdit chkRchEdtPercent;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl lblAdvOptionsContent;
        private Quest.Tuning.Common.DevExpressPopupContainerControl popupContainerError;
        private Quest.Tuning.Common.DevExpressRichTextEdit rtfError;
        private ucSQLAndIndexCounters ucSQLAndIndexCounters1;
        private Quest.Tuning.SQLWorkload.ucWindowsSchedule ucWindowsSchedule1;
        private Quest.Tuning.SQLWorkload.ucSQLCollectInfo ucSQLCollectInfo1;
        private DevExpress.XtraEditors.PanelControl pnlSQLType;
        private DevExpress.XtraEditors.PanelControl pnlReviewSQL;
        private Quest.Tuning.Common.BaseTableLayoutPanel tableLayoutPanel2;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hypShowAllGen;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hypViewSQL;
        private System.Windows.Forms.Label lblConnection;
        private System.Windows.Forms.Label lblSchema;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hypError;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel2;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel flowLayoutPanel1;
        private Quest.Tuning.Common.VSFlowLayoutPanel flowLayoutPanel2;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
        private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
        private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;
        private Quest.Tuning.Common.BasePanel basePanel1;
        private Quest.Tuning.Common.BasePanel basePanel2;
    }
}
