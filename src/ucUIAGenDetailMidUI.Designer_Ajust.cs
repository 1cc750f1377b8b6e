/*
 * Builds the control tree for the generation detail view. A tab control holds five pages, and each
 * page hosts one child user control. There is also a breadcrumb strip with back and forward
 * picture buttons, an info strip that pairs an icon with a read-only rich text message, and a
 * button panel for the index script, copy and print actions. Sizes, texts and help flags come from
 * the resource manager. Tab changes, clicks, key presses, breadcrumb events and link clicks are
 * wired to handlers in the other half of the class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Oracle.UIA
{
    public partial class ucUIAGenDetailMidUI
    {
        #region componentes

        /// <summary>
        /// Container for designer-created components; stays null unless the designer adds
        /// non-control components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabIndex;
        private DevExpress.XtraTab.XtraTabPage tabSQL;
        private ucUIAGenDetailIndexMidUI ucUIAGenDetailIndex1;
        private ucUIAGenDetailSQLMidUI ucUIAGenDetailSQL1;
        private DevExpress.XtraTab.XtraTabPage tabSummary;
        private ucUIAGenIndexScriptMidUI ucUIAGenIndexScriptMidUI1;
        private ucUIAWorkloadReport ucUIAWorkloadReport1;
        private VSFlowLayoutPanel vsFlowLayoutPanel1;
        private DevExpressSimpleButton btnIndexScript;
        private DevExpressSimpleButton btnPrintScript;
        public DevExpressSimpleButton btnCopyScript;
        private DevExpressRichTextEdit txtOutdateMessage;
        private DevExpress.XtraTab.XtraTabPage tabScript;
        private DevExpress.XtraTab.XtraTabPage tabReport;
        private DevExpress.XtraEditors.PanelControl pnlBreadCrumb;
        private ucUIAGenDetailSummaryMidUI ucUIAGenDetailSummaryMidUI1;
        private DevExpress.XtraEditors.PictureEdit btnBack;
        private ucBreadCrumb ucBreadCrumbBar;
        private System.Windows.Forms.TableLayoutPanel tlppnlBreadCrumb;
        private DevExpress.XtraEditors.PictureEdit picInfo;
        private System.Windows.Forms.TableLayoutPanel pnlYellow;
        private DevExpress.XtraEditors.PictureEdit btnForwrad;
        /// <summary>
        /// Help provider whose ShowHelp flags are set here from resources, while its help file and
        /// topics are assigned at runtime by InitHelp.
        /// </summary>
        private HelpProvider hlpUIAResult;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here; child controls are disposed by the
            // base Control.Dispose through the Controls collection.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUIAGenDetailMidUI));
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabSummary = new DevExpress.XtraTab.XtraTabPage();
            this.ucUIAGenDetailSummaryMidUI1 = new ucUIAGenDetailSummaryMidUI();
            this.tabIndex = new DevExpress.XtraTab.XtraTabPage();
            this.ucUIAGenDetailIndex1 = new ucUIAGenDetailIndexMidUI();
            this.tabSQL = new DevExpress.XtraTab.XtraTabPage();
            this.ucUIAGenDetailSQL1 = new ucUIAGenDetailSQLMidUI();
            this.tabScript = new DevExpress.XtraTab.XtraTabPage();
            this.ucUIAGenIndexScriptMidUI1 = new ucUIAGenIndexScriptMidUI();
            this.tabReport = new DevExpress.XtraTab.XtraTabPage();
            this.ucUIAWorkloadReport1 = new ucUIAWorkloadReport();
            this.vsFlowLayoutPanel1 = new VSFlowLayoutPanel();
            this.btnIndexScript = new DevExpressSimpleButton();
            this.btnCopyScript = new DevExpressSimpleButton();
            this.btnPrintScript = new DevExpressSimpleButton();
            this.txtOutdateMessage = new DevExpressRichTextEdit();
            this.pnlBreadCrumb = new DevExpress.XtraEditors.PanelControl();
            this.tlppnlBreadCrumb = new System.Windows.Forms.TableLayoutPanel();
            this.btnBack = new DevExpress.XtraEditors.PictureEdit();
            this.btnForwrad = new DevExpress.XtraEditors.PictureEdit();
            this.ucBreadCrumbBar = new ucBreadCrumb();
            this.picInfo = new DevExpress.XtraEditors.PictureEdit();
            this.pnlYellow = new System.Windows.Forms.TableLayoutPanel();
            this.hlpUIAResult = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabSummary.SuspendLayout();
            this.tabIndex.SuspendLayout();
            this.tabSQL.SuspendLayout();
            this.tabScript.SuspendLayout();
            this.tabReport.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBreadCrumb)).BeginInit();
            this.pnlBreadCrumb.SuspendLayout();
            this.tlppnlBreadCrumb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnForwrad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo.Properties)).BeginInit();
            this.pnlYellow.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabSummary;
            this.hlpUIAResult.SetShowHelp(this.xtraTabControl1, ((bool)(resources.GetObject("xtraTabControl1.ShowHelp"))));
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabSummary,
            this.tabIndex,
            this.tabSQL,
            this.tabScript,
            this.tabReport});
            this.xtraTabControl1.TabStop = false;
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // tabSummary
            // 
            this.tabSummary.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabSummary.Appearance.PageClient.BackColor")));
            this.tabSummary.Appearance.PageClient.Options.UseBackColor = true;
            this.tabSummary.Controls.Add(this.ucUIAGenDetailSummaryMidUI1);
            this.tabSummary.Name = "tabSummary";
            this.hlpUIAResult.SetShowHelp(this.tabSummary, ((bool)(resources.GetObject("tabSummary.ShowHelp"))));
            resources.ApplyResources(this.tabSummary, "tabSummary");
            // 
            // ucUIAGenDetailSummaryMidUI1
            // 
            resources.ApplyResources(this.ucUIAGenDetailSummaryMidUI1, "ucUIAGenDetailSummaryMidUI1");
            this.ucUIAGenDetailSummaryMidUI1.Name = "ucUIAGenDetailSummaryMidUI1";
            this.hlpUIAResult.SetShowHelp(this.ucUIAGenDetailSummaryMidUI1, ((bool)(resources.GetObject("ucUIAGenDetailSummaryMidUI1.ShowHelp"))));
            // 
            // tabIndex
            // 
            this.tabIndex.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabIndex.Appearance.PageClient.BackColor")));
            this.tabIndex.Appearance.PageClient.Options.UseBackColor = true;
            this.tabIndex.Controls.Add(this.ucUIAGenDetailIndex1);
            this.tabIndex.Name = "tabIndex";
            this.hlpUIAResult.SetShowHelp(this.tabIndex, ((bool)(resources.GetObject("tabIndex.ShowHelp"))));
            resources.ApplyResources(this.tabIndex, "tabIndex");
            // 
            // ucUIAGenDetailIndex1
            // 
            resources.ApplyResources(this.ucUIAGenDetailIndex1, "ucUIAGenDetailIndex1");
            this.ucUIAGenDetailIndex1.Name = "ucUIAGenDetailIndex1";
            this.hlpUIAResult.SetShowHelp(this.ucUIAGenDetailIndex1, ((bool)(resources.GetObject("ucUIAGenDetailIndex1.ShowHelp"))));
            // 
            // tabSQL
            // 
            this.tabSQL.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabSQL.Appearance.PageClient.BackColor")));
            this.tabSQL.Appearance.PageClient.Options.UseBackColor = true;
            this.tabSQL.Controls.Add(this.ucUIAGenDetailSQL1);
            this.tabSQL.Name = "tabSQL";
            this.hlpUIAResult.SetShowHelp(this.tabSQL, ((bool)(resources.GetObject("tabSQL.ShowHelp"))));
            resources.ApplyResources(this.tabSQL, "tabSQL");
            // 
            // ucUIAGenDetailSQL1
            // 
            resources.ApplyResources(this.ucUIAGenDetailSQL1, "ucUIAGenDetailSQL1");
            this.ucUIAGenDetailSQL1.Name = "ucUIAGenDetailSQL1";
            this.hlpUIAResult.SetShowHelp(this.ucUIAGenDetailSQL1, ((bool)(resources.GetObject("ucUIAGenDetailSQL1.ShowHelp"))));
            // 
            // tabScript
            // 
            this.tabScript.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabScript.Appearance.PageClient.BackColor")));
            this.tabScript.Appearance.PageClient.Options.UseBackColor = true;
            this.tabScript.Controls.Add(this.ucUIAGenIndexScriptMidUI1);
            this.tabScript.Name = "tabScript";
            this.hlpUIAResult.SetShowHelp(this.tabScript, ((bool)(resources.GetObject("tabScript.ShowHelp"))));
            resources.ApplyResources(this.tabScript, "tabScript");
            // 
            // ucUIAGenIndexScriptMidUI1
            // 
            resources.ApplyResources(this.ucUIAGenIndexScriptMidUI1, "ucUIAGenIndexScriptMidUI1");
            this.ucUIAGenIndexScriptMidUI1.Name = "ucUIAGenIndexScriptMidUI1";
            this.hlpUIAResult.SetShowHelp(this.ucUIAGenIndexScriptMidUI1, ((bool)(resources.GetObject("ucUIAGenIndexScriptMidUI1.ShowHelp"))));
            // 
            // tabReport
            // 
            this.tabReport.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("tabReport.Appearance.PageClient.BackColor")));
            this.tabReport.Appearance.PageClient.Options.UseBackColor = true;
            this.tabReport.Controls.Add(this.ucUIAWorkloadReport1);
            this.tabReport.Name = "tabReport";
            this.hlpUIAResult.SetShowHelp(this.tabReport, ((bool)(resources.GetObject("tabReport.ShowHelp"))));
            resources.ApplyResources(this.tabReport, "tabReport");
            // 
            // ucUIAWorkloadReport1
            // 
            resources.ApplyResources(this.ucUIAWorkloadReport1, "ucUIAWorkloadReport1");
            this.ucUIAWorkloadReport1.Name = "ucUIAWorkloadReport1";
            this.hlpUIAResult.SetShowHelp(this.ucUIAWorkloadReport1, ((bool)(resources.GetObject("ucUIAWorkloadReport1.ShowHelp"))));
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(254)))));
            this.vsFlowLayoutPanel1.Controls.Add(this.btnIndexScript);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnCopyScript);
            this.vsFlowLayoutPanel1.Controls.Add(this.btnPrintScript);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            this.hlpUIAResult.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
            // 
            // btnIndexScript
            // 
            resources.ApplyResources(this.btnIndexScript, "btnIndexScript");
            this.btnIndexScript.Name = "btnIndexScript";
            this.hlpUIAResult.SetShowHelp(this.btnIndexScript, ((bool)(resources.GetObject("btnIndexScript.ShowHelp"))));
            this.btnIndexScript.Click += new System.EventHandler(this.btnIndexScript_Click);
            // 
            // btnCopyScript
            // 
            resources.ApplyResources(this.btnCopyScript, "btnCopyScript");
            this.btnCopyScript.AutosizeGroupID = "ucUIAGenDetailMidUI";
            this.btnCopyScript.Name = "btnCopyScript";
            this.hlpUIAResult.SetShowHelp(this.btnCopyScript, ((bool)(resources.GetObject("btnCopyScript.ShowHelp"))));
            this.btnCopyScript.Click += new System.EventHandler(this.btnCopyScript_Click);
            // 
            // btnPrintScript
            // 
            resources.ApplyResources(this.btnPrintScript, "btnPrintScript");
            this.btnPrintScript.AutosizeGroupID = "ucUIAGenDetailMidUI";
            this.btnPrintScript.Name = "btnPrintScript";
            this.hlpUIAResult.SetShowHelp(this.btnPrintScript, ((bool)(resources.GetObject("btnPrintScript.ShowHelp"))));
            this.btnPrintScript.Click += new System.EventHandler(this.btnPrintScript_Click);
            // 
            // txtOutdateMessage
            // 
            resources.ApplyResources(this.txtOutdateMessage, "txtOutdateMessage");
            this.txtOutdateMessage.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.KeepSizeAndStackWhenSmaller;
            this.txtOutdateMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            this.txtOutdateMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOutdateMessage.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtOutdateMessage.LinkFontSize = 17F;
            this.txtOutdateMessage.Name = "txtOutdateMessage";
            this.txtOutdateMessage.ReadOnly = true;
            this.txtOutdateMessage.RowHeightMargin = 4;
            this.hlpUIAResult.SetShowHelp(this.txtOutdateMessage, ((bool)(resources.GetObject("txtOutdateMessage.ShowHelp"))));
            this.txtOutdateMessage.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.txtOutdateMessage_LinkClicked);
            this.txtOutdateMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOutdateMessage_KeyDown);
            // 
            // pnlBreadCrumb
            // 
            this.pnlBreadCrumb.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlBreadCrumb.Appearance.BackColor")));
            this.pnlBreadCrumb.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("pnlBreadCrumb.Appearance.BackColor2")));
            this.pnlBreadCrumb.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pnlBreadCrumb.Appearance.GradientMode")));
            this.pnlBreadCrumb.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlBreadCrumb, "pnlBreadCrumb");
            this.pnlBreadCrumb.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlBreadCrumb.Controls.Add(this.tlppnlBreadCrumb);
            this.pnlBreadCrumb.Name = "pnlBreadCrumb";
            this.hlpUIAResult.SetShowHelp(this.pnlBreadCrumb, ((bool)(resources.GetObject("pnlBreadCrumb.ShowHelp"))));
            this.pnlBreadCrumb.TabStop = true;
            // 
            // tlppnlBreadCrumb
            // 
            resources.ApplyResources(this.tlppnlBreadCrumb, "tlppnlBreadCrumb");
            this.tlppnlBreadCrumb.Controls.Add(this.btnBack, 0, 0);
            this.tlppnlBreadCrumb.Controls.Add(this.btnForwrad, 1, 0);
            this.tlppnlBreadCrumb.Controls.Add(this.ucBreadCrumbBar, 2, 0);
            this.tlppnlBreadCrumb.Name = "tlppnlBreadCrumb";
            this.hlpUIAResult.SetShowHelp(this.tlppnlBreadCrumb, ((bool)(resources.GetObject("tlppnlBreadCrumb.ShowHelp"))));
            this.tlppnlBreadCrumb.TabStop = true;
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnBack.Properties.Appearance.BackColor")));
            this.btnBack.Properties.Appearance.Options.UseBackColor = true;
            this.btnBack.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnBack.Properties.ShowMenu = false;
            this.btnBack.Properties.ZoomAccelerationFactor = 1D;
            this.hlpUIAResult.SetShowHelp(this.btnBack, ((bool)(resources.GetObject("btnBack.ShowHelp"))));
            this.btnBack.TabStop = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnBack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnBack_KeyDown);
            // 
            // btnForwrad
            // 
            resources.ApplyResources(this.btnForwrad, "btnForwrad");
            this.btnForwrad.Name = "btnForwrad";
            this.btnForwrad.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("btnForwrad.Properties.Appearance.BackColor")));
            this.btnForwrad.Properties.Appearance.Options.UseBackColor = true;
            this.btnForwrad.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnForwrad.Properties.ShowMenu = false;
            this.btnForwrad.Properties.ZoomAccelerationFactor = 1D;
            this.hlpUIAResult.SetShowHelp(this.btnForwrad, ((bool)(resources.GetObject("btnForwrad.ShowHelp"))));
            this.btnForwrad.TabStop = true;
            this.btnForwrad.Click += new System.EventHandler(this.btnForwrad_Click);
            this.btnForwrad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnForwrad_KeyDown);
            // 
            // ucBreadCrumbBar
            // 
            resources.ApplyResources(this.ucBreadCrumbBar, "ucBreadCrumbBar");
            this.ucBreadCrumbBar.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucBreadCrumbBar.Appearance.BackColor")));
            this.ucBreadCrumbBar.Appearance.Options.UseBackColor = true;
            this.ucBreadCrumbBar.Name = "ucBreadCrumbBar";
            this.hlpUIAResult.SetShowHelp(this.ucBreadCrumbBar, ((bool)(resources.GetObject("ucBreadCrumbBar.ShowHelp"))));
            this.ucBreadCrumbBar.SelectionChanged += new Quest.Tuning.Common.SelectionChangedEventHandler(this.ucBreadCrumbBar_SelectionChanged);
            this.ucBreadCrumbBar.ItemAdded += new Quest.Tuning.Common.ItemAddedEventHandler(this.ucBreadCrumbBar_ItemAdded);
            this.ucBreadCrumbBar.HistoryActionChanged += new System.EventHandler(this.ucBreadCrumbBar_HistoryActionChanged);
            this.ucBreadCrumbBar.RequestChildList += new Quest.Tuning.Common.RequestChildListEventHandler(this.ucBreadCrumbBar_RequestChildList);
            // 
            // picInfo
            // 
            resources.ApplyResources(this.picInfo, "picInfo");
            this.picInfo.Name = "picInfo";
            this.picInfo.Properties.AllowFocused = false;
            this.picInfo.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picInfo.Properties.Appearance.BackColor")));
            this.picInfo.Properties.Appearance.Options.UseBackColor = true;
            this.picInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picInfo.Properties.ShowMenu = false;
            this.picInfo.Properties.ZoomAccelerationFactor = 1D;
            this.hlpUIAResult.SetShowHelp(this.picInfo, ((bool)(resources.GetObject("picInfo.ShowHelp"))));
            // 
            // pnlYellow
            // 
            this.pnlYellow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(210)))));
            resources.ApplyResources(this.pnlYellow, "pnlYellow");
            this.pnlYellow.Controls.Add(this.picInfo, 0, 0);
            this.pnlYellow.Controls.Add(this.txtOutdateMessage, 1, 0);
            this.pnlYellow.Name = "pnlYellow";
            this.hlpUIAResult.SetShowHelp(this.pnlYellow, ((bool)(resources.GetObject("pnlYellow.ShowHelp"))));
            this.pnlYellow.TabStop = true;
            // 
            // ucUIAGenDetailMidUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.pnlBreadCrumb);
            this.Controls.Add(this.pnlYellow);
            this.Controls.Add(this.vsFlowLayoutPanel1);
            this.Name = "ucUIAGenDetailMidUI";
            this.hlpUIAResult.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            this.tabIndex.ResumeLayout(false);
            this.tabSQL.ResumeLayout(false);
            this.tabScript.ResumeLayout(false);
            this.tabReport.ResumeLayout(false);
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBreadCrumb)).EndInit();
            this.pnlBreadCrumb.ResumeLayout(false);
            this.pnlBreadCrumb.PerformLayout();
            this.tlppnlBreadCrumb.ResumeLayout(false);
            this.tlppnlBreadCrumb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnBack.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnForwrad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo.Properties)).EndInit();
            this.pnlYellow.ResumeLayout(false);
            this.pnlYellow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
