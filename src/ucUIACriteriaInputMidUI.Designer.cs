namespace Quest.Tuning.Oracle.UIA
{
  partial class ucUIACriteriaInputMidUI
  {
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
      Quest.Tuning.Common.CustomFontUtil.Unsubscribe(this);
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUIACriteriaInputMidUI));
      this.groupControlInput = new DevExpress.XtraEditors.GroupControl();
      this.ucCriteriaItemChart1 = new Quest.Tuning.SQLWorkload.ucWorkloadChartItem();
      this.ucCriteriaTimeChart1 = new Quest.Tuning.SQLWorkload.ucWorkloadChartTimeslot();
      this.ucCriteriaPA1 = new Quest.Tuning.Oracle.SQLWorkload.ucCriteriaPA();
      this.ucCriteriaAWR1 = new Quest.Tuning.Oracle.SQLWorkload.ucCriteriaAWR();
      this.ucCriteriaSGA1 = new Quest.Tuning.Oracle.SQLWorkload.ucCriteriaSGA();
      this.flpConnectForSource = new System.Windows.Forms.FlowLayoutPanel();
      this.lblSourceConnection = new DevExpress.XtraEditors.LabelControl();
      this.ucChooseConnectionSource = new Quest.Tuning.Oracle.Common.ucChooseConnection();
      this.hypConnect = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
      this.pictureBoxSourceConn = new System.Windows.Forms.PictureBox();
      this.lblSourceConnWarning = new DevExpress.XtraEditors.LabelControl();
      this.tableLayoutPanelSchema = new System.Windows.Forms.TableLayoutPanel();
      this.lblSourceSchema = new DevExpress.XtraEditors.LabelControl();
      this.cbbEdtSourceSchema = new DevExpress.XtraEditors.ComboBoxEdit();
      this.toolTipController1 = new DevExpress.Utils.ToolTipController();
      this.flowLayoutPanelTitle = new System.Windows.Forms.FlowLayoutPanel();
      this.lblSourceName = new DevExpress.XtraEditors.LabelControl();
      this.lblSourceDesc = new DevExpress.XtraEditors.LabelControl();
      this.lblSourceLeftPar = new DevExpress.XtraEditors.LabelControl();
      this.hypSource = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
      this.lblSourceRightPar = new DevExpress.XtraEditors.LabelControl();
      this.pnlTop = new DevExpress.XtraEditors.PanelControl();
      this.rchEdt = new Quest.Tuning.Common.DevExpressRichTextEdit();
      this.pnlInput = new System.Windows.Forms.TableLayoutPanel();
      this.flowLayoutPanelWorkloadName = new System.Windows.Forms.FlowLayoutPanel();
      this.labelControlWorkloadName = new DevExpress.XtraEditors.LabelControl();
      this.textEditWorkloadName = new DevExpress.XtraEditors.TextEdit();
      this.pnlFooter = new System.Windows.Forms.TableLayoutPanel();
      this.btnViewSQL = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
      this.btnCollect = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
      this.pnlCriteria = new DevExpress.XtraEditors.PanelControl();
      this.pnlAWRSettingDisplay = new DevExpress.XtraEditors.PanelControl();
      this.ucAWRSettingDisplay1 = new Quest.Tuning.Oracle.SQLWorkload.ucAWRSettingDisplay();
      this.hlpCriteriaInput = new System.Windows.Forms.HelpProvider();
      ((System.ComponentModel.ISupportInitialize)(this.groupControlInput)).BeginInit();
      this.groupControlInput.SuspendLayout();
      this.flpConnectForSource.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypConnect.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSourceConn)).BeginInit();
      this.tableLayoutPanelSchema.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbbEdtSourceSchema.Properties)).BeginInit();
      this.flowLayoutPanelTitle.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypSource.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
      this.pnlTop.SuspendLayout();
      this.pnlInput.SuspendLayout();
      this.flowLayoutPanelWorkloadName.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditWorkloadName.Properties)).BeginInit();
      this.pnlFooter.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlCriteria)).BeginInit();
      this.pnlCriteria.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlAWRSettingDisplay)).BeginInit();
      this.pnlAWRSettingDisplay.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupControlInput
      // 
      this.groupControlInput.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControlInput.Appearance.BackColor")));
      this.groupControlInput.Appearance.Options.UseBackColor = true;
      this.groupControlInput.AppearanceCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("groupControlInput.AppearanceCaption.ForeColor")));
      this.groupControlInput.AppearanceCaption.Options.UseForeColor = true;
      resources.ApplyResources(this.groupControlInput, "groupControlInput");
      this.groupControlInput.Controls.Add(this.ucCriteriaItemChart1);
      this.groupControlInput.Controls.Add(this.ucCriteriaTimeChart1);
      this.groupControlInput.Controls.Add(this.ucCriteriaPA1);
      this.groupControlInput.Controls.Add(this.ucCriteriaAWR1);
      this.groupControlInput.Controls.Add(this.ucCriteriaSGA1);
      this.groupControlInput.LookAndFeel.SkinName = "Lilian";
      this.groupControlInput.LookAndFeel.UseDefaultLookAndFeel = false;
      this.groupControlInput.Name = "groupControlInput";
      this.hlpCriteriaInput.SetShowHelp(this.groupControlInput, ((bool)(resources.GetObject("groupControlInput.ShowHelp"))));
      // 
      // ucCriteriaItemChart1
      // 
      this.ucCriteriaItemChart1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucCriteriaItemChart1.Appearance.BackColor")));
      this.ucCriteriaItemChart1.Appearance.Options.UseBackColor = true;
      this.ucCriteriaItemChart1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.ucCriteriaItemChart1, "ucCriteriaItemChart1");
      this.ucCriteriaItemChart1.Name = "ucCriteriaItemChart1";
      this.hlpCriteriaInput.SetShowHelp(this.ucCriteriaItemChart1, ((bool)(resources.GetObject("ucCriteriaItemChart1.ShowHelp"))));
      // 
      // ucCriteriaTimeChart1
      // 
      this.ucCriteriaTimeChart1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucCriteriaTimeChart1.Appearance.BackColor")));
      this.ucCriteriaTimeChart1.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.ucCriteriaTimeChart1, "ucCriteriaTimeChart1");
      this.ucCriteriaTimeChart1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.ucCriteriaTimeChart1.Name = "ucCriteriaTimeChart1";
      this.hlpCriteriaInput.SetShowHelp(this.ucCriteriaTimeChart1, ((bool)(resources.GetObject("ucCriteriaTimeChart1.ShowHelp"))));
      // 
      // ucCriteriaPA1
      // 
      this.ucCriteriaPA1.Allow = false;
      this.ucCriteriaPA1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucCriteriaPA1.Appearance.BackColor")));
      this.ucCriteriaPA1.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.ucCriteriaPA1, "ucCriteriaPA1");
      this.ucCriteriaPA1.Name = "ucCriteriaPA1";
      this.hlpCriteriaInput.SetShowHelp(this.ucCriteriaPA1, ((bool)(resources.GetObject("ucCriteriaPA1.ShowHelp"))));
      // 
      // ucCriteriaAWR1
      // 
      this.ucCriteriaAWR1.Allow = false;
      this.ucCriteriaAWR1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucCriteriaAWR1.Appearance.BackColor")));
      this.ucCriteriaAWR1.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.ucCriteriaAWR1, "ucCriteriaAWR1");
      this.ucCriteriaAWR1.Name = "ucCriteriaAWR1";
      this.hlpCriteriaInput.SetShowHelp(this.ucCriteriaAWR1, ((bool)(resources.GetObject("ucCriteriaAWR1.ShowHelp"))));
      // 
      // ucCriteriaSGA1
      // 
      this.ucCriteriaSGA1.Action = "<All>";
      this.ucCriteriaSGA1.Allow = false;
      this.ucCriteriaSGA1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucCriteriaSGA1.Appearance.BackColor")));
      this.ucCriteriaSGA1.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.ucCriteriaSGA1, "ucCriteriaSGA1");
      this.ucCriteriaSGA1.Module = "<All>";
      this.ucCriteriaSGA1.Name = "ucCriteriaSGA1";
      this.ucCriteriaSGA1.Schema = "<None>";
      this.hlpCriteriaInput.SetShowHelp(this.ucCriteriaSGA1, ((bool)(resources.GetObject("ucCriteriaSGA1.ShowHelp"))));
      // 
      // flpConnectForSource
      // 
      resources.ApplyResources(this.flpConnectForSource, "flpConnectForSource");
      this.flpConnectForSource.Controls.Add(this.lblSourceConnection);
      this.flpConnectForSource.Controls.Add(this.ucChooseConnectionSource);
      this.flpConnectForSource.Controls.Add(this.hypConnect);
      this.flpConnectForSource.Controls.Add(this.pictureBoxSourceConn);
      this.flpConnectForSource.Controls.Add(this.lblSourceConnWarning);
      this.flpConnectForSource.Controls.Add(this.tableLayoutPanelSchema);
      this.flpConnectForSource.Name = "flpConnectForSource";
      this.hlpCriteriaInput.SetShowHelp(this.flpConnectForSource, ((bool)(resources.GetObject("flpConnectForSource.ShowHelp"))));
      // 
      // lblSourceConnection
      // 
      resources.ApplyResources(this.lblSourceConnection, "lblSourceConnection");
      this.lblSourceConnection.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSourceConnection.Appearance.ForeColor")));
      this.lblSourceConnection.Name = "lblSourceConnection";
      this.hlpCriteriaInput.SetShowHelp(this.lblSourceConnection, ((bool)(resources.GetObject("lblSourceConnection.ShowHelp"))));
      // 
      // ucChooseConnectionSource
      // 
      this.ucChooseConnectionSource.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucChooseConnectionSource.Appearance.BackColor")));
      this.ucChooseConnectionSource.Appearance.Options.UseBackColor = true;
      this.ucChooseConnectionSource.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.ucChooseConnectionSource, "ucChooseConnectionSource");
      this.ucChooseConnectionSource.Name = "ucChooseConnectionSource";
      this.hlpCriteriaInput.SetShowHelp(this.ucChooseConnectionSource, ((bool)(resources.GetObject("ucChooseConnectionSource.ShowHelp"))));
      // 
      // hypConnect
      // 
      resources.ApplyResources(this.hypConnect, "hypConnect");
      this.hypConnect.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hypConnect.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
      this.hypConnect.Name = "hypConnect";
      this.hypConnect.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypConnect.Properties.Appearance.BackColor")));
      this.hypConnect.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypConnect.Properties.Appearance.Font")));
      this.hypConnect.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypConnect.Properties.Appearance.ForeColor")));
      this.hypConnect.Properties.Appearance.Options.UseBackColor = true;
      this.hypConnect.Properties.Appearance.Options.UseFont = true;
      this.hypConnect.Properties.Appearance.Options.UseForeColor = true;
      this.hypConnect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hypConnect.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hlpCriteriaInput.SetShowHelp(this.hypConnect, ((bool)(resources.GetObject("hypConnect.ShowHelp"))));
      this.hypConnect.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypConnect_OpenLink);
      // 
      // pictureBoxSourceConn
      // 
      resources.ApplyResources(this.pictureBoxSourceConn, "pictureBoxSourceConn");
      this.pictureBoxSourceConn.Image = global::Quest.Tuning.Oracle.UIA.Properties.Resources.qso_warning_16;
      this.pictureBoxSourceConn.Name = "pictureBoxSourceConn";
      this.hlpCriteriaInput.SetShowHelp(this.pictureBoxSourceConn, ((bool)(resources.GetObject("pictureBoxSourceConn.ShowHelp"))));
      this.pictureBoxSourceConn.TabStop = false;
      // 
      // lblSourceConnWarning
      // 
      resources.ApplyResources(this.lblSourceConnWarning, "lblSourceConnWarning");
      this.lblSourceConnWarning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSourceConnWarning.Appearance.ForeColor")));
      this.lblSourceConnWarning.Name = "lblSourceConnWarning";
      this.hlpCriteriaInput.SetShowHelp(this.lblSourceConnWarning, ((bool)(resources.GetObject("lblSourceConnWarning.ShowHelp"))));
      // 
      // tableLayoutPanelSchema
      // 
      resources.ApplyResources(this.tableLayoutPanelSchema, "tableLayoutPanelSchema");
      this.tableLayoutPanelSchema.Controls.Add(this.lblSourceSchema, 0, 0);
      this.tableLayoutPanelSchema.Controls.Add(this.cbbEdtSourceSchema, 1, 0);
      this.tableLayoutPanelSchema.Name = "tableLayoutPanelSchema";
      this.hlpCriteriaInput.SetShowHelp(this.tableLayoutPanelSchema, ((bool)(resources.GetObject("tableLayoutPanelSchema.ShowHelp"))));
      // 
      // lblSourceSchema
      // 
      resources.ApplyResources(this.lblSourceSchema, "lblSourceSchema");
      this.lblSourceSchema.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSourceSchema.Appearance.ForeColor")));
      this.lblSourceSchema.Name = "lblSourceSchema";
      this.hlpCriteriaInput.SetShowHelp(this.lblSourceSchema, ((bool)(resources.GetObject("lblSourceSchema.ShowHelp"))));
      // 
      // cbbEdtSourceSchema
      // 
      resources.ApplyResources(this.cbbEdtSourceSchema, "cbbEdtSourceSchema");
      this.cbbEdtSourceSchema.Name = "cbbEdtSourceSchema";
      this.cbbEdtSourceSchema.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("cbbEdtSourceSchema.Properties.Appearance.BackColor")));
      this.cbbEdtSourceSchema.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbbEdtSourceSchema.Properties.Appearance.Font")));
      this.cbbEdtSourceSchema.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("cbbEdtSourceSchema.Properties.Appearance.ForeColor")));
      this.cbbEdtSourceSchema.Properties.Appearance.Options.UseBackColor = true;
      this.cbbEdtSourceSchema.Properties.Appearance.Options.UseFont = true;
      this.cbbEdtSourceSchema.Properties.Appearance.Options.UseForeColor = true;
      this.cbbEdtSourceSchema.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("cbbEdtSourceSchema.Properties.AppearanceDisabled.Font")));
      this.cbbEdtSourceSchema.Properties.AppearanceDisabled.ForeColor = ((System.Drawing.Color)(resources.GetObject("cbbEdtSourceSchema.Properties.AppearanceDisabled.ForeColor")));
      this.cbbEdtSourceSchema.Properties.AppearanceDisabled.Options.UseFont = true;
      this.cbbEdtSourceSchema.Properties.AppearanceDisabled.Options.UseForeColor = true;
      this.cbbEdtSourceSchema.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.cbbEdtSourceSchema.Properties.NullText = resources.GetString("cbbEdtSourceSchema.Properties.NullText");
      this.cbbEdtSourceSchema.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.hlpCriteriaInput.SetShowHelp(this.cbbEdtSourceSchema, ((bool)(resources.GetObject("cbbEdtSourceSchema.ShowHelp"))));
      this.cbbEdtSourceSchema.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.cbbEdtSourceSchema_QueryPopUp);
      // 
      // toolTipController1
      // 
      this.toolTipController1.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
      // 
      // flowLayoutPanelTitle
      // 
      resources.ApplyResources(this.flowLayoutPanelTitle, "flowLayoutPanelTitle");
      this.flowLayoutPanelTitle.Controls.Add(this.lblSourceName);
      this.flowLayoutPanelTitle.Controls.Add(this.lblSourceDesc);
      this.flowLayoutPanelTitle.Controls.Add(this.lblSourceLeftPar);
      this.flowLayoutPanelTitle.Controls.Add(this.hypSource);
      this.flowLayoutPanelTitle.Controls.Add(this.lblSourceRightPar);
      this.flowLayoutPanelTitle.Name = "flowLayoutPanelTitle";
      this.hlpCriteriaInput.SetShowHelp(this.flowLayoutPanelTitle, ((bool)(resources.GetObject("flowLayoutPanelTitle.ShowHelp"))));
      // 
      // lblSourceName
      // 
      this.lblSourceName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSourceName.Appearance.Font")));
      this.lblSourceName.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSourceName.Appearance.ForeColor")));
      resources.ApplyResources(this.lblSourceName, "lblSourceName");
      this.lblSourceName.Name = "lblSourceName";
      this.hlpCriteriaInput.SetShowHelp(this.lblSourceName, ((bool)(resources.GetObject("lblSourceName.ShowHelp"))));
      // 
      // lblSourceDesc
      // 
      this.lblSourceDesc.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblSourceDesc.Appearance.Font")));
      this.lblSourceDesc.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSourceDesc.Appearance.ForeColor")));
      resources.ApplyResources(this.lblSourceDesc, "lblSourceDesc");
      this.lblSourceDesc.Name = "lblSourceDesc";
      this.hlpCriteriaInput.SetShowHelp(this.lblSourceDesc, ((bool)(resources.GetObject("lblSourceDesc.ShowHelp"))));
      // 
      // lblSourceLeftPar
      // 
      resources.ApplyResources(this.lblSourceLeftPar, "lblSourceLeftPar");
      this.lblSourceLeftPar.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSourceLeftPar.Appearance.ForeColor")));
      this.lblSourceLeftPar.Name = "lblSourceLeftPar";
      this.hlpCriteriaInput.SetShowHelp(this.lblSourceLeftPar, ((bool)(resources.GetObject("lblSourceLeftPar.ShowHelp"))));
      // 
      // hypSource
      // 
      resources.ApplyResources(this.hypSource, "hypSource");
      this.hypSource.Cursor = System.Windows.Forms.Cursors.Hand;
      this.hypSource.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
      this.hypSource.Name = "hypSource";
      this.hypSource.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypSource.Properties.Appearance.BackColor")));
      this.hypSource.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypSource.Properties.Appearance.Font")));
      this.hypSource.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypSource.Properties.Appearance.ForeColor")));
      this.hypSource.Properties.Appearance.Options.UseBackColor = true;
      this.hypSource.Properties.Appearance.Options.UseFont = true;
      this.hypSource.Properties.Appearance.Options.UseForeColor = true;
      this.hypSource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.hypSource.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
      this.hlpCriteriaInput.SetShowHelp(this.hypSource, ((bool)(resources.GetObject("hypSource.ShowHelp"))));
      this.hypSource.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypEdtSource_OpenLink);
      // 
      // lblSourceRightPar
      // 
      resources.ApplyResources(this.lblSourceRightPar, "lblSourceRightPar");
      this.lblSourceRightPar.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblSourceRightPar.Appearance.ForeColor")));
      this.lblSourceRightPar.Name = "lblSourceRightPar";
      this.hlpCriteriaInput.SetShowHelp(this.lblSourceRightPar, ((bool)(resources.GetObject("lblSourceRightPar.ShowHelp"))));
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
      this.hlpCriteriaInput.SetShowHelp(this.pnlTop, ((bool)(resources.GetObject("pnlTop.ShowHelp"))));
      // 
      // rchEdt
      // 
      this.rchEdt.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.GrowOnly;
      this.rchEdt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
      this.rchEdt.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.rchEdt.Cursor = System.Windows.Forms.Cursors.Default;
      resources.ApplyResources(this.rchEdt, "rchEdt");
      this.rchEdt.LinkFontSize = 17;
      this.rchEdt.Name = "rchEdt";
      this.rchEdt.ReadOnly = true;
      this.rchEdt.RowHeightMargin = 4;
      this.hlpCriteriaInput.SetShowHelp(this.rchEdt, ((bool)(resources.GetObject("rchEdt.ShowHelp"))));
      this.rchEdt.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rchEdt_LinkClicked);
      this.rchEdt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rchEdt_KeyDown);
      // 
      // pnlInput
      // 
      resources.ApplyResources(this.pnlInput, "pnlInput");
      this.pnlInput.BackColor = System.Drawing.Color.Transparent;
      this.pnlInput.Controls.Add(this.flpConnectForSource, 0, 2);
      this.pnlInput.Controls.Add(this.flowLayoutPanelWorkloadName, 0, 1);
      this.pnlInput.Controls.Add(this.flowLayoutPanelTitle, 0, 0);
      this.pnlInput.Name = "pnlInput";
      this.hlpCriteriaInput.SetShowHelp(this.pnlInput, ((bool)(resources.GetObject("pnlInput.ShowHelp"))));
      // 
      // flowLayoutPanelWorkloadName
      // 
      resources.ApplyResources(this.flowLayoutPanelWorkloadName, "flowLayoutPanelWorkloadName");
      this.flowLayoutPanelWorkloadName.Controls.Add(this.labelControlWorkloadName);
      this.flowLayoutPanelWorkloadName.Controls.Add(this.textEditWorkloadName);
      this.flowLayoutPanelWorkloadName.Name = "flowLayoutPanelWorkloadName";
      this.hlpCriteriaInput.SetShowHelp(this.flowLayoutPanelWorkloadName, ((bool)(resources.GetObject("flowLayoutPanelWorkloadName.ShowHelp"))));
      // 
      // labelControlWorkloadName
      // 
      resources.ApplyResources(this.labelControlWorkloadName, "labelControlWorkloadName");
      this.labelControlWorkloadName.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControlWorkloadName.Appearance.ForeColor")));
      this.labelControlWorkloadName.Name = "labelControlWorkloadName";
      this.hlpCriteriaInput.SetShowHelp(this.labelControlWorkloadName, ((bool)(resources.GetObject("labelControlWorkloadName.ShowHelp"))));
      // 
      // textEditWorkloadName
      // 
      resources.ApplyResources(this.textEditWorkloadName, "textEditWorkloadName");
      this.textEditWorkloadName.Name = "textEditWorkloadName";
      this.hlpCriteriaInput.SetShowHelp(this.textEditWorkloadName, ((bool)(resources.GetObject("textEditWorkloadName.ShowHelp"))));
      this.textEditWorkloadName.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(this.textEditWorkloadName_InvalidValue);
      this.textEditWorkloadName.TextChanged += new System.EventHandler(this.textEditWorkloadName_TextChanged);
      this.textEditWorkloadName.Validating += new System.ComponentModel.CancelEventHandler(this.textEditWorkloadName_Validating);
      this.textEditWorkloadName.Validated += new System.EventHandler(this.textEditWorkloadName_Validated);
      // 
      // pnlFooter
      // 
      resources.ApplyResources(this.pnlFooter, "pnlFooter");
      this.pnlFooter.BackColor = System.Drawing.Color.Transparent;
      this.pnlFooter.Controls.Add(this.btnViewSQL, 1, 0);
      this.pnlFooter.Controls.Add(this.btnCollect, 2, 0);
      this.pnlFooter.Name = "pnlFooter";
      this.hlpCriteriaInput.SetShowHelp(this.pnlFooter, ((bool)(resources.GetObject("pnlFooter.ShowHelp"))));
      // 
      // btnViewSQL
      // 
      resources.ApplyResources(this.btnViewSQL, "btnViewSQL");
      this.btnViewSQL.Name = "btnViewSQL";
      this.hlpCriteriaInput.SetShowHelp(this.btnViewSQL, ((bool)(resources.GetObject("btnViewSQL.ShowHelp"))));
      this.btnViewSQL.Click += new System.EventHandler(this.btnViewSQL_Click);
      // 
      // btnCollect
      // 
      resources.ApplyResources(this.btnCollect, "btnCollect");
      this.btnCollect.Name = "btnCollect";
      this.hlpCriteriaInput.SetShowHelp(this.btnCollect, ((bool)(resources.GetObject("btnCollect.ShowHelp"))));
      this.btnCollect.Click += new System.EventHandler(this.btnCollect_Click);
      // 
      // pnlCriteria
      // 
      this.pnlCriteria.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlCriteria.Appearance.BackColor")));
      this.pnlCriteria.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.pnlCriteria, "pnlCriteria");
      this.pnlCriteria.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlCriteria.Controls.Add(this.groupControlInput);
      this.pnlCriteria.Name = "pnlCriteria";
      this.hlpCriteriaInput.SetShowHelp(this.pnlCriteria, ((bool)(resources.GetObject("pnlCriteria.ShowHelp"))));
      // 
      // pnlAWRSettingDisplay
      // 
      this.pnlAWRSettingDisplay.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlAWRSettingDisplay.Appearance.BackColor")));
      this.pnlAWRSettingDisplay.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.pnlAWRSettingDisplay, "pnlAWRSettingDisplay");
      this.pnlAWRSettingDisplay.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.pnlAWRSettingDisplay.Controls.Add(this.ucAWRSettingDisplay1);
      this.pnlAWRSettingDisplay.Name = "pnlAWRSettingDisplay";
      this.hlpCriteriaInput.SetShowHelp(this.pnlAWRSettingDisplay, ((bool)(resources.GetObject("pnlAWRSettingDisplay.ShowHelp"))));
      // 
      // ucAWRSettingDisplay1
      // 
      this.ucAWRSettingDisplay1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAWRSettingDisplay1.Appearance.BackColor")));
      this.ucAWRSettingDisplay1.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this.ucAWRSettingDisplay1, "ucAWRSettingDisplay1");
      this.ucAWRSettingDisplay1.Name = "ucAWRSettingDisplay1";
      this.hlpCriteriaInput.SetShowHelp(this.ucAWRSettingDisplay1, ((bool)(resources.GetObject("ucAWRSettingDisplay1.ShowHelp"))));
      this.ucAWRSettingDisplay1.TabStop = false;
      // 
      // ucUIACriteriaInputMidUI
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlCriteria);
      this.Controls.Add(this.pnlAWRSettingDisplay);
      this.Controls.Add(this.pnlFooter);
      this.Controls.Add(this.pnlInput);
      this.Controls.Add(this.pnlTop);
      this.Name = "ucUIACriteriaInputMidUI";
      this.hlpCriteriaInput.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      ((System.ComponentModel.ISupportInitialize)(this.groupControlInput)).EndInit();
      this.groupControlInput.ResumeLayout(false);
      this.groupControlInput.PerformLayout();
      this.flpConnectForSource.ResumeLayout(false);
      this.flpConnectForSource.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypConnect.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSourceConn)).EndInit();
      this.tableLayoutPanelSchema.ResumeLayout(false);
      this.tableLayoutPanelSchema.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cbbEdtSourceSchema.Properties)).EndInit();
      this.flowLayoutPanelTitle.ResumeLayout(false);
      this.flowLayoutPanelTitle.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.hypSource.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
      this.pnlTop.ResumeLayout(false);
      this.pnlInput.ResumeLayout(false);
      this.pnlInput.PerformLayout();
      this.flowLayoutPanelWorkloadName.ResumeLayout(false);
      this.flowLayoutPanelWorkloadName.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditWorkloadName.Properties)).EndInit();
      this.pnlFooter.ResumeLayout(false);
      this.pnlFooter.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pnlCriteria)).EndInit();
      this.pnlCriteria.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pnlAWRSettingDisplay)).EndInit();
      this.pnlAWRSettingDisplay.ResumeLayout(false);
      this.pnlAWRSettingDisplay.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraEditors.GroupControl groupControlInput;
    private DevExpress.Utils.ToolTipController toolTipController1;
    private DevExpress.XtraEditors.LabelControl lblSourceName;
    private DevExpress.XtraEditors.PanelControl pnlTop;
    private Quest.Tuning.Common.DevExpressRichTextEdit rchEdt;
    private DevExpress.XtraEditors.ComboBoxEdit cbbEdtSourceSchema;
    private DevExpress.XtraEditors.LabelControl lblSourceSchema;
    private DevExpress.XtraEditors.LabelControl lblSourceConnection;
    private Quest.Tuning.Oracle.Common.ucChooseConnection ucChooseConnectionSource;
    private DevExpress.XtraEditors.LabelControl lblSourceRightPar;
    private DevExpress.XtraEditors.LabelControl lblSourceLeftPar;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnViewSQL;
    private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnCollect;
    private System.Windows.Forms.FlowLayoutPanel flpConnectForSource;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSchema;
    private System.Windows.Forms.TableLayoutPanel pnlInput;
    private System.Windows.Forms.TableLayoutPanel pnlFooter;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelTitle;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelWorkloadName;
    private DevExpress.XtraEditors.LabelControl labelControlWorkloadName;
    private DevExpress.XtraEditors.TextEdit textEditWorkloadName;
    private DevExpress.XtraEditors.PanelControl pnlCriteria;
    private DevExpress.XtraEditors.LabelControl lblSourceConnWarning;
    private System.Windows.Forms.HelpProvider hlpCriteriaInput;
    private System.Windows.Forms.PictureBox pictureBoxSourceConn;
    DevExpress.XtraEditors.LabelControl lblSourceDesc;
    Quest.Tuning.SQLWorkload.ucWorkloadChartTimeslot ucCriteriaTimeChart1;
    Quest.Tuning.Oracle.SQLWorkload.ucCriteriaSGA ucCriteriaSGA1;
    Quest.Tuning.Oracle.SQLWorkload.ucCriteriaAWR ucCriteriaAWR1;
    private Quest.Tuning.Oracle.SQLWorkload.ucCriteriaPA ucCriteriaPA1;
    private Quest.Tuning.Common.DevExpressHyperLinkEdit hypConnect;
    private Quest.Tuning.Common.DevExpressHyperLinkEdit hypSource;
    private DevExpress.XtraEditors.PanelControl pnlAWRSettingDisplay;
    private Quest.Tuning.Oracle.SQLWorkload.ucAWRSettingDisplay ucAWRSettingDisplay1;
    private Quest.Tuning.SQLWorkload.ucWorkloadChartItem ucCriteriaItemChart1;
  }
}
