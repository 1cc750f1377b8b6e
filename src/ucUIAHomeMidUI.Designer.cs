namespace Quest.Tuning.Oracle.UIA {
    partial class ucUIAHomeMidUI {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblHome;
        private DevExpress.Utils.ImageCollection imgList24Size;
        private Quest.Tuning.Common.ucRecentBrowser ucRecentSession;
        private Quest.Tuning.Common.SimpleLine simpleLine1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Quest.Tuning.Common.VSPanel pnlRecent;
        private DevExpress.XtraEditors.LabelControl lblActiveTitle;
        private Quest.Tuning.Common.DevExpressRichTextEdit txtDesc;
        private Quest.Tuning.Common.VSPanel pnlDesc;
        private DevExpress.XtraEditors.PanelControl pnlProcess;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl lblDurationSinceLast;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl lblLastImprove;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl lblCumulatedSearchTime;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.PanelControl pnlNoActive;
        private DevExpress.XtraEditors.LabelControl lblNoActive;
        private DevExpress.XtraEditors.PanelControl pnlActive;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl lblNoActiveTitle;
        private Quest.Tuning.Common.VSPanel pnlOpenedSession;
        private Quest.Tuning.Common.ucViewSession ucViewOpenedSession;
        private System.Windows.Forms.HelpProvider hlpUIAHome;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblCollectSnapshot;
        private DevExpress.XtraEditors.LabelControl lblCollectSnapshotLabel;
        private DevExpress.XtraEditors.LabelControl lblCollectDate;
        private DevExpress.XtraEditors.LabelControl lblCollectDateLabel;
        private DevExpress.XtraEditors.LabelControl lblCollectSource;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private System.Windows.Forms.TableLayoutPanel tlpActiveTitle;
        private DevExpress.XtraEditors.LabelControl lblActiveSplit;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit lblActiveSession;
        private Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph ucUIAAdviseProgressGraph1;
        private ucSQLAndIndexCounters ucSQLAndIndexCounters1;
        private Quest.Tuning.Common.BaseTableLayoutPanel tlpSummary;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUIAHomeMidUI));
            Quest.Tuning.Common.RecentHeadButton recentHeadButton1 = new Quest.Tuning.Common.RecentHeadButton();
            Quest.Tuning.Common.RecentHeadButton recentHeadButton2 = new Quest.Tuning.Common.RecentHeadButton();
            this.txtDesc = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.ucRecentSession = new Quest.Tuning.Common.ucRecentBrowser();
            this.lblHome = new DevExpress.XtraEditors.LabelControl();
            this.imgList24Size = new DevExpress.Utils.ImageCollection(this.components);
            this.simpleLine1 = new Quest.Tuning.Common.SimpleLine();
            this.ucUIAAdviseProgressGraph1 = new Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph();
            this.tlpSummary = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblCollectSnapshotLabel = new DevExpress.XtraEditors.LabelControl();
            this.ucSQLAndIndexCounters1 = new ucSQLAndIndexCounters();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lblCollectDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblCumulatedSearchTime = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lblLastImprove = new DevExpress.XtraEditors.LabelControl();
            this.lblDurationSinceLast = new DevExpress.XtraEditors.LabelControl();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.lblCollectSource = new DevExpress.XtraEditors.LabelControl();
            this.lblCollectDate = new DevExpress.XtraEditors.LabelControl();
            this.lblCollectSnapshot = new DevExpress.XtraEditors.LabelControl();
            this.pnlNoActive = new DevExpress.XtraEditors.PanelControl();
            this.lblNoActiveTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblNoActive = new DevExpress.XtraEditors.LabelControl();
            this.lblActiveTitle = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDesc = new Quest.Tuning.Common.VSPanel();
            this.pnlProcess = new DevExpress.XtraEditors.PanelControl();
            this.pnlActive = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpActiveTitle = new System.Windows.Forms.TableLayoutPanel();
            this.lblActiveSplit = new DevExpress.XtraEditors.LabelControl();
            this.lblActiveSession = new Quest.Tuning.Common.DevExpressHyperLinkEdit(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.pnlRecent = new Quest.Tuning.Common.VSPanel();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pnlOpenedSession = new Quest.Tuning.Common.VSPanel();
            this.ucViewOpenedSession = new Quest.Tuning.Common.ucViewSession();
            this.hlpUIAHome = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.imgList24Size)).BeginInit();
            this.tlpSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNoActive)).BeginInit();
            this.pnlNoActive.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlDesc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlProcess)).BeginInit();
            this.pnlProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlActive)).BeginInit();
            this.pnlActive.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tlpActiveTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveSession.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.pnlRecent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.pnlOpenedSession.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDesc
            // 
            this.txtDesc.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Height;
            this.txtDesc.BackColor = System.Drawing.Color.FromArgb(194, 216, 243);
            this.txtDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtDesc, "txtDesc");
            this.txtDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDesc.LinkFontSize = 17;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.ReadOnly = true;
            this.hlpUIAHome.SetShowHelp(this.txtDesc, ((bool)(resources.GetObject("txtDesc.ShowHelp"))));
            this.txtDesc.Tag = "";
            this.txtDesc.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtDesc_LinkClicked);
            // 
            // ucRecentSession
            // 
            this.ucRecentSession.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucRecentSession.Appearance.BackColor")));
            this.ucRecentSession.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucRecentSession, "ucRecentSession");
            resources.ApplyResources(recentHeadButton1, "recentHeadButton1");
            recentHeadButton1.Font = new System.Drawing.Font("Tahoma", 9.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            recentHeadButton1.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.None;
            recentHeadButton1.ForeColor = System.Drawing.Color.Blue;
            recentHeadButton1.Image = Properties.Resources.qso_AddNew;
            recentHeadButton1.UnderLineForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(recentHeadButton2, "recentHeadButton2");
            recentHeadButton2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            recentHeadButton2.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.None;
            recentHeadButton2.UnderLineForeColor = System.Drawing.Color.Blue;
            this.ucRecentSession.HeadButtons.AddRange(new Quest.Tuning.Common.RecentHeadButton[] {
            recentHeadButton1,
            recentHeadButton2});
            this.ucRecentSession.Name = "ucRecentSession";
            this.ucRecentSession.RecentCaptionFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucRecentSession.RecentItemFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.hlpUIAHome.SetShowHelp(this.ucRecentSession, ((bool)(resources.GetObject("ucRecentSession.ShowHelp"))));
            this.ucRecentSession.ButtonClick += new Quest.Tuning.Common.ButtonClickedEventHandler(this.ucRecentSession_ButtonClick);
            this.ucRecentSession.RecentItemClicked += new Quest.Tuning.Common.RecentItemClickedEventHandler(this.ucRecentSession_RecentItemClicked);
            this.ucRecentSession.RecentItemDelete += new Quest.Tuning.Common.RecentItemDeleteEventHandler(this.ucRecentSession_RecentItemDelete);
            // 
            // lblHome
            // 
            this.lblHome.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblHome.Appearance.Font")));
            this.lblHome.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblHome.Appearance.ForeColor")));
            this.lblHome.Appearance.ImageIndex = 0;
            this.lblHome.Appearance.ImageList = this.imgList24Size;
            resources.ApplyResources(this.lblHome, "lblHome");
            this.lblHome.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.lblHome.Name = "lblHome";
            this.hlpUIAHome.SetShowHelp(this.lblHome, ((bool)(resources.GetObject("lblHome.ShowHelp"))));
            // 
            // imgList24Size
            // 
            resources.ApplyResources(this.imgList24Size, "imgList24Size");
            this.imgList24Size.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imgList24Size.ImageStream")));
            this.imgList24Size.Images.SetKeyName(0, "qso_WebBrowser_Home.png");
            // 
            // simpleLine1
            // 
            resources.ApplyResources(this.simpleLine1, "simpleLine1");
            this.tableLayoutPanel1.SetColumnSpan(this.simpleLine1, 2);
            this.simpleLine1.Name = "simpleLine1";
            // 
            // ucUIAAdviseProgressGraph1
            // 
            this.ucUIAAdviseProgressGraph1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucUIAAdviseProgressGraph1.Appearance.BackColor")));
            this.ucUIAAdviseProgressGraph1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucUIAAdviseProgressGraph1, "ucUIAAdviseProgressGraph1");
            this.ucUIAAdviseProgressGraph1.Name = "ucUIAAdviseProgressGraph1";
            this.tlpSummary.SetRowSpan(this.ucUIAAdviseProgressGraph1, 10);
            this.hlpUIAHome.SetShowHelp(this.ucUIAAdviseProgressGraph1, ((bool)(resources.GetObject("ucUIAAdviseProgressGraph1.ShowHelp"))));
            this.ucUIAAdviseProgressGraph1.ShowTopPanel = false;
            this.ucUIAAdviseProgressGraph1.SummaryChartMode = Quest.Tuning.SQLWorkload.SummaryChartMode.Normal;
            // 
            // tlpSummary
            // 
            resources.ApplyResources(this.tlpSummary, "tlpSummary");
            this.tlpSummary.BackColor = System.Drawing.Color.FromArgb(185, 210, 241);
            this.tlpSummary.Controls.Add(this.ucUIAAdviseProgressGraph1, 3, 0);
            this.tlpSummary.Controls.Add(this.labelControl2, 0, 6);
            this.tlpSummary.Controls.Add(this.lblCollectSnapshotLabel, 0, 9);
            this.tlpSummary.Controls.Add(this.ucSQLAndIndexCounters1, 0, 5);
            this.tlpSummary.Controls.Add(this.labelControl11, 0, 0);
            this.tlpSummary.Controls.Add(this.lblCollectDateLabel, 0, 8);
            this.tlpSummary.Controls.Add(this.labelControl10, 0, 1);
            this.tlpSummary.Controls.Add(this.lblCumulatedSearchTime, 2, 1);
            this.tlpSummary.Controls.Add(this.labelControl9, 0, 7);
            this.tlpSummary.Controls.Add(this.labelControl17, 0, 2);
            this.tlpSummary.Controls.Add(this.labelControl15, 0, 3);
            this.tlpSummary.Controls.Add(this.lblLastImprove, 2, 3);
            this.tlpSummary.Controls.Add(this.lblDurationSinceLast, 2, 2);
            this.tlpSummary.Controls.Add(this.labelControl30, 0, 4);
            this.tlpSummary.Controls.Add(this.lblCollectSource, 1, 7);
            this.tlpSummary.Controls.Add(this.lblCollectDate, 1, 8);
            this.tlpSummary.Controls.Add(this.lblCollectSnapshot, 1, 9);
            this.tlpSummary.Name = "tlpSummary";
            this.hlpUIAHome.SetShowHelp(this.tlpSummary, ((bool)(resources.GetObject("tlpSummary.ShowHelp"))));
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.tlpSummary.SetColumnSpan(this.labelControl2, 3);
            this.labelControl2.Name = "labelControl2";
            this.hlpUIAHome.SetShowHelp(this.labelControl2, ((bool)(resources.GetObject("labelControl2.ShowHelp"))));
            // 
            // lblCollectSnapshotLabel
            // 
            this.lblCollectSnapshotLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCollectSnapshotLabel.Appearance.ForeColor")));
            resources.ApplyResources(this.lblCollectSnapshotLabel, "lblCollectSnapshotLabel");
            this.lblCollectSnapshotLabel.Name = "lblCollectSnapshotLabel";
            this.hlpUIAHome.SetShowHelp(this.lblCollectSnapshotLabel, ((bool)(resources.GetObject("lblCollectSnapshotLabel.ShowHelp"))));
            // 
            // ucSQLAndIndexCounters1
            // 
            resources.ApplyResources(this.ucSQLAndIndexCounters1, "ucSQLAndIndexCounters1");
            this.tlpSummary.SetColumnSpan(this.ucSQLAndIndexCounters1, 3);
            this.ucSQLAndIndexCounters1.Name = "ucSQLAndIndexCounters1";
            this.hlpUIAHome.SetShowHelp(this.ucSQLAndIndexCounters1, ((bool)(resources.GetObject("ucSQLAndIndexCounters1.ShowHelp"))));
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl11.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.tlpSummary.SetColumnSpan(this.labelControl11, 3);
            this.labelControl11.Name = "labelControl11";
            this.hlpUIAHome.SetShowHelp(this.labelControl11, ((bool)(resources.GetObject("labelControl11.ShowHelp"))));
            // 
            // lblCollectDateLabel
            // 
            this.lblCollectDateLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCollectDateLabel.Appearance.ForeColor")));
            resources.ApplyResources(this.lblCollectDateLabel, "lblCollectDateLabel");
            this.lblCollectDateLabel.Name = "lblCollectDateLabel";
            this.hlpUIAHome.SetShowHelp(this.lblCollectDateLabel, ((bool)(resources.GetObject("lblCollectDateLabel.ShowHelp"))));
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl10.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.tlpSummary.SetColumnSpan(this.labelControl10, 2);
            this.labelControl10.Name = "labelControl10";
            this.hlpUIAHome.SetShowHelp(this.labelControl10, ((bool)(resources.GetObject("labelControl10.ShowHelp"))));
            // 
            // lblCumulatedSearchTime
            // 
            this.lblCumulatedSearchTime.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCumulatedSearchTime.Appearance.ForeColor")));
            resources.ApplyResources(this.lblCumulatedSearchTime, "lblCumulatedSearchTime");
            this.lblCumulatedSearchTime.Name = "lblCumulatedSearchTime";
            this.hlpUIAHome.SetShowHelp(this.lblCumulatedSearchTime, ((bool)(resources.GetObject("lblCumulatedSearchTime.ShowHelp"))));
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl9.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            this.hlpUIAHome.SetShowHelp(this.labelControl9, ((bool)(resources.GetObject("labelControl9.ShowHelp"))));
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl17.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.tlpSummary.SetColumnSpan(this.labelControl17, 2);
            this.labelControl17.Name = "labelControl17";
            this.hlpUIAHome.SetShowHelp(this.labelControl17, ((bool)(resources.GetObject("labelControl17.ShowHelp"))));
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl15.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.tlpSummary.SetColumnSpan(this.labelControl15, 2);
            this.labelControl15.Name = "labelControl15";
            this.hlpUIAHome.SetShowHelp(this.labelControl15, ((bool)(resources.GetObject("labelControl15.ShowHelp"))));
            // 
            // lblLastImprove
            // 
            this.lblLastImprove.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblLastImprove.Appearance.ForeColor")));
            resources.ApplyResources(this.lblLastImprove, "lblLastImprove");
            this.lblLastImprove.Name = "lblLastImprove";
            this.hlpUIAHome.SetShowHelp(this.lblLastImprove, ((bool)(resources.GetObject("lblLastImprove.ShowHelp"))));
            // 
            // lblDurationSinceLast
            // 
            this.lblDurationSinceLast.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblDurationSinceLast.Appearance.ForeColor")));
            resources.ApplyResources(this.lblDurationSinceLast, "lblDurationSinceLast");
            this.lblDurationSinceLast.Name = "lblDurationSinceLast";
            this.hlpUIAHome.SetShowHelp(this.lblDurationSinceLast, ((bool)(resources.GetObject("lblDurationSinceLast.ShowHelp"))));
            // 
            // labelControl30
            // 
            this.labelControl30.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl30.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl30, "labelControl30");
            this.tlpSummary.SetColumnSpan(this.labelControl30, 3);
            this.labelControl30.Name = "labelControl30";
            this.hlpUIAHome.SetShowHelp(this.labelControl30, ((bool)(resources.GetObject("labelControl30.ShowHelp"))));
            // 
            // lblCollectSource
            // 
            this.lblCollectSource.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCollectSource.Appearance.ForeColor")));
            this.tlpSummary.SetColumnSpan(this.lblCollectSource, 2);
            resources.ApplyResources(this.lblCollectSource, "lblCollectSource");
            this.lblCollectSource.Name = "lblCollectSource";
            this.hlpUIAHome.SetShowHelp(this.lblCollectSource, ((bool)(resources.GetObject("lblCollectSource.ShowHelp"))));
            // 
            // lblCollectDate
            // 
            this.lblCollectDate.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCollectDate.Appearance.ForeColor")));
            this.tlpSummary.SetColumnSpan(this.lblCollectDate, 2);
            resources.ApplyResources(this.lblCollectDate, "lblCollectDate");
            this.lblCollectDate.Name = "lblCollectDate";
            this.hlpUIAHome.SetShowHelp(this.lblCollectDate, ((bool)(resources.GetObject("lblCollectDate.ShowHelp"))));
            // 
            // lblCollectSnapshot
            // 
            this.lblCollectSnapshot.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCollectSnapshot.Appearance.ForeColor")));
            resources.ApplyResources(this.lblCollectSnapshot, "lblCollectSnapshot");
            this.tlpSummary.SetColumnSpan(this.lblCollectSnapshot, 2);
            this.lblCollectSnapshot.Name = "lblCollectSnapshot";
            this.hlpUIAHome.SetShowHelp(this.lblCollectSnapshot, ((bool)(resources.GetObject("lblCollectSnapshot.ShowHelp"))));
            // 
            // pnlNoActive
            // 
            this.pnlNoActive.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlNoActive.Appearance.BackColor")));
            this.pnlNoActive.Appearance.Options.UseBackColor = true;
            this.pnlNoActive.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNoActive.Controls.Add(this.lblNoActiveTitle);
            this.pnlNoActive.Controls.Add(this.lblNoActive);
            resources.ApplyResources(this.pnlNoActive, "pnlNoActive");
            this.pnlNoActive.Name = "pnlNoActive";
            this.hlpUIAHome.SetShowHelp(this.pnlNoActive, ((bool)(resources.GetObject("pnlNoActive.ShowHelp"))));
            // 
            // lblNoActiveTitle
            // 
            this.lblNoActiveTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblNoActiveTitle.Appearance.Font")));
            this.lblNoActiveTitle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblNoActiveTitle.Appearance.ForeColor")));
            resources.ApplyResources(this.lblNoActiveTitle, "lblNoActiveTitle");
            this.lblNoActiveTitle.Name = "lblNoActiveTitle";
            this.hlpUIAHome.SetShowHelp(this.lblNoActiveTitle, ((bool)(resources.GetObject("lblNoActiveTitle.ShowHelp"))));
            // 
            // lblNoActive
            // 
            this.lblNoActive.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblNoActive.Appearance.Font")));
            this.lblNoActive.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblNoActive.Appearance.ForeColor")));
            resources.ApplyResources(this.lblNoActive, "lblNoActive");
            this.lblNoActive.Name = "lblNoActive";
            this.hlpUIAHome.SetShowHelp(this.lblNoActive, ((bool)(resources.GetObject("lblNoActive.ShowHelp"))));
            // 
            // lblActiveTitle
            // 
            resources.ApplyResources(this.lblActiveTitle, "lblActiveTitle");
            this.lblActiveTitle.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblActiveTitle.Appearance.BackColor")));
            this.lblActiveTitle.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblActiveTitle.Appearance.Font")));
            this.lblActiveTitle.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblActiveTitle.Appearance.ForeColor")));
            this.lblActiveTitle.Name = "lblActiveTitle";
            this.hlpUIAHome.SetShowHelp(this.lblActiveTitle, ((bool)(resources.GetObject("lblActiveTitle.ShowHelp"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.simpleLine1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlDesc, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlProcess, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlRecent, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelControl2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.hlpUIAHome.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // pnlDesc
            // 
            resources.ApplyResources(this.pnlDesc, "pnlDesc");
            this.pnlDesc.BorderColor = System.Drawing.Color.FromArgb(119, 168, 228);
            this.pnlDesc.ContentBackColor = System.Drawing.Color.FromArgb(194, 216, 243);
            this.pnlDesc.Controls.Add(this.txtDesc);
            this.pnlDesc.Name = "pnlDesc";
            this.hlpUIAHome.SetShowHelp(this.pnlDesc, ((bool)(resources.GetObject("pnlDesc.ShowHelp"))));
            // 
            // pnlProcess
            // 
            resources.ApplyResources(this.pnlProcess, "pnlProcess");
            this.pnlProcess.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tableLayoutPanel1.SetColumnSpan(this.pnlProcess, 2);
            this.pnlProcess.Controls.Add(this.pnlActive);
            this.pnlProcess.Controls.Add(this.pnlNoActive);
            this.pnlProcess.Name = "pnlProcess";
            this.hlpUIAHome.SetShowHelp(this.pnlProcess, ((bool)(resources.GetObject("pnlProcess.ShowHelp"))));
            // 
            // pnlActive
            // 
            resources.ApplyResources(this.pnlActive, "pnlActive");
            this.pnlActive.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlActive.Controls.Add(this.tableLayoutPanel2);
            this.pnlActive.Name = "pnlActive";
            this.hlpUIAHome.SetShowHelp(this.pnlActive, ((bool)(resources.GetObject("pnlActive.ShowHelp"))));
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tlpActiveTitle, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelControl1, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.hlpUIAHome.SetShowHelp(this.tableLayoutPanel2, ((bool)(resources.GetObject("tableLayoutPanel2.ShowHelp"))));
            // 
            // tlpActiveTitle
            // 
            resources.ApplyResources(this.tlpActiveTitle, "tlpActiveTitle");
            this.tlpActiveTitle.Controls.Add(this.lblActiveTitle, 0, 0);
            this.tlpActiveTitle.Controls.Add(this.lblActiveSplit, 1, 0);
            this.tlpActiveTitle.Controls.Add(this.lblActiveSession, 2, 0);
            this.tlpActiveTitle.Name = "tlpActiveTitle";
            this.hlpUIAHome.SetShowHelp(this.tlpActiveTitle, ((bool)(resources.GetObject("tlpActiveTitle.ShowHelp"))));
            this.tlpActiveTitle.SizeChanged += new System.EventHandler(this.tlpActiveTitle_SizeChanged);
            // 
            // lblActiveSplit
            // 
            resources.ApplyResources(this.lblActiveSplit, "lblActiveSplit");
            this.lblActiveSplit.Name = "lblActiveSplit";
            this.hlpUIAHome.SetShowHelp(this.lblActiveSplit, ((bool)(resources.GetObject("lblActiveSplit.ShowHelp"))));
            // 
            // lblActiveSession
            // 
            resources.ApplyResources(this.lblActiveSession, "lblActiveSession");
            this.lblActiveSession.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblActiveSession.Name = "lblActiveSession";
            this.lblActiveSession.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblActiveSession.Properties.Appearance.BackColor")));
            this.lblActiveSession.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblActiveSession.Properties.Appearance.ForeColor")));
            this.lblActiveSession.Properties.Appearance.Options.UseBackColor = true;
            this.lblActiveSession.Properties.Appearance.Options.UseFont = true;
            this.lblActiveSession.Properties.Appearance.Options.UseForeColor = true;
            this.lblActiveSession.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblActiveSession.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hlpUIAHome.SetShowHelp(this.lblActiveSession, ((bool)(resources.GetObject("lblActiveSession.ShowHelp"))));
            this.lblActiveSession.ShowToolTips = false;
            this.lblActiveSession.ToolTipOnlyWhenTextEllipsis = true;
            this.lblActiveSession.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.lblActiveSession_OpenLink);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.tlpSummary);
            this.panelControl1.Name = "panelControl1";
            // 
            // pnlRecent
            // 
            resources.ApplyResources(this.pnlRecent, "pnlRecent");
            this.pnlRecent.BorderColor = System.Drawing.Color.FromArgb(119, 168, 228);
            this.pnlRecent.ContentBackColor = System.Drawing.Color.FromArgb(208, 224, 248);
            this.pnlRecent.Controls.Add(this.ucRecentSession);
            this.pnlRecent.Name = "pnlRecent";
            this.hlpUIAHome.SetShowHelp(this.pnlRecent, ((bool)(resources.GetObject("pnlRecent.ShowHelp"))));
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tableLayoutPanel1.SetColumnSpan(this.panelControl2, 2);
            this.panelControl2.Controls.Add(this.pnlOpenedSession);
            this.panelControl2.Controls.Add(this.lblHome);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // pnlOpenedSession
            // 
            resources.ApplyResources(this.pnlOpenedSession, "pnlOpenedSession");
            this.pnlOpenedSession.BorderColor = System.Drawing.Color.FromArgb(119, 168, 228);
            this.pnlOpenedSession.ContentBackColor = System.Drawing.Color.FromArgb(208, 224, 248);
            this.pnlOpenedSession.Controls.Add(this.ucViewOpenedSession);
            this.pnlOpenedSession.Name = "pnlOpenedSession";
            this.hlpUIAHome.SetShowHelp(this.pnlOpenedSession, ((bool)(resources.GetObject("pnlOpenedSession.ShowHelp"))));
            this.pnlOpenedSession.TabStop = true;
            // 
            // ucViewOpenedSession
            // 
            this.ucViewOpenedSession.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucViewOpenedSession.Appearance.BackColor")));
            this.ucViewOpenedSession.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.ucViewOpenedSession, "ucViewOpenedSession");
            this.ucViewOpenedSession.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.ucViewOpenedSession.CaptionForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.ucViewOpenedSession.ItemFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.ucViewOpenedSession.ItemMaxWidth = 0;
            this.ucViewOpenedSession.Name = "ucViewOpenedSession";
            this.ucViewOpenedSession.PopupFormBackColor = System.Drawing.Color.FromArgb(208, 230, 245);
            this.ucViewOpenedSession.PopupFormContentBackColor = System.Drawing.Color.FromArgb(208, 230, 245);
            this.hlpUIAHome.SetShowHelp(this.ucViewOpenedSession, ((bool)(resources.GetObject("ucViewOpenedSession.ShowHelp"))));
            this.ucViewOpenedSession.ItemClicked += new Quest.Tuning.Common.RecentItemClickedEventHandler(this.ucViewOpenedSession_ItemClicked);
            this.ucViewOpenedSession.ItemCountChanged += new Quest.Tuning.Common.ItemCountChangedEventHandler(this.ucViewOpenedSession_ItemCountChanged);
            this.ucViewOpenedSession.ItemClickClose += new Quest.Tuning.Common.RecentItemDeleteEventHandler(this.ucViewOpenedSession_ItemClickClose);
            // 
            // ucUIAHomeMidUI
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucUIAHomeMidUI.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucUIAHomeMidUI";
            this.hlpUIAHome.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Load += new System.EventHandler(this.ucOptimizeIndexesHome_Load);
            this.SizeChanged += new System.EventHandler(this.ucUIAHomeMidUI_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ucUIAHomeMidUI_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.imgList24Size)).EndInit();
            this.tlpSummary.ResumeLayout(false);
            this.tlpSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNoActive)).EndInit();
            this.pnlNoActive.ResumeLayout(false);
            this.pnlNoActive.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlDesc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlProcess)).EndInit();
            this.pnlProcess.ResumeLayout(false);
            this.pnlProcess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlActive)).EndInit();
            this.pnlActive.ResumeLayout(false);
            this.pnlActive.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tlpActiveTitle.ResumeLayout(false);
            this.tlpActiveTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblActiveSession.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.pnlRecent.ResumeLayout(false);
            this.pnlRecent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            this.pnlOpenedSession.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
