namespace Quest.Tuning.Oracle.UIA
{
    partial class ucSQLAndIndexCounters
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSQLAndIndexCounters));
            this.pnlForToolTip = new DevExpress.XtraEditors.PanelControl();
            this.popupContainerImproveSQLHints = new Quest.Tuning.Common.DevExpressPopupContainerControl(this.components);
            this.pnlImprovedSQLHints = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.lblImprovedSelect = new DevExpress.XtraEditors.LabelControl();
            this.lblImprovedInsert = new DevExpress.XtraEditors.LabelControl();
            this.lblImprovedMerge = new DevExpress.XtraEditors.LabelControl();
            this.lblImprovedDelete = new DevExpress.XtraEditors.LabelControl();
            this.lblImprovedUpdate = new DevExpress.XtraEditors.LabelControl();
            this.rchSQL = new Quest.Tuning.Common.DevExpressRichTextEdit();
            this.pnlIndexRecommedHints = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.lblIndexRecommendCount = new DevExpress.XtraEditors.LabelControl();
            this.lblBtreeIndexCount = new DevExpress.XtraEditors.LabelControl();
            this.lblCompositeBtreeIndexCount = new DevExpress.XtraEditors.LabelControl();
            this.lblBitmapIndexCount = new DevExpress.XtraEditors.LabelControl();
            this.lblCompositeBitmapIndexCount = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblNumIndex = new DevExpress.XtraEditors.LabelControl();
            this.lblNumImprovedSQL = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.lblNumValidSQL = new DevExpress.XtraEditors.LabelControl();
            this.baseTableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pnlForToolTip)).BeginInit();
            this.pnlForToolTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerImproveSQLHints)).BeginInit();
            this.popupContainerImproveSQLHints.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlImprovedSQLHints)).BeginInit();
            this.pnlImprovedSQLHints.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIndexRecommedHints)).BeginInit();
            this.pnlIndexRecommedHints.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.baseTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlForToolTip
            // 
            this.pnlForToolTip.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlForToolTip.Appearance.BackColor")));
            this.pnlForToolTip.Appearance.Options.UseBackColor = true;
            this.pnlForToolTip.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlForToolTip.Controls.Add(this.popupContainerImproveSQLHints);
            resources.ApplyResources(this.pnlForToolTip, "pnlForToolTip");
            this.pnlForToolTip.Name = "pnlForToolTip";
            // 
            // popupContainerImproveSQLHints
            // 
            this.popupContainerImproveSQLHints.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupContainerImproveSQLHints.Appearance.BackColor")));
            this.popupContainerImproveSQLHints.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.popupContainerImproveSQLHints, "popupContainerImproveSQLHints");
            this.popupContainerImproveSQLHints.Controls.Add(this.pnlImprovedSQLHints);
            this.popupContainerImproveSQLHints.Controls.Add(this.pnlIndexRecommedHints);
            this.popupContainerImproveSQLHints.Name = "popupContainerImproveSQLHints";
            this.popupContainerImproveSQLHints.PopupSizeable = false;
            this.popupContainerImproveSQLHints.ShowPopupCloseButton = false;
            // 
            // pnlImprovedSQLHints
            // 
            this.pnlImprovedSQLHints.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlImprovedSQLHints.Appearance.BackColor")));
            this.pnlImprovedSQLHints.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlImprovedSQLHints, "pnlImprovedSQLHints");
            this.pnlImprovedSQLHints.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlImprovedSQLHints.Controls.Add(this.tableLayoutPanel3);
            this.pnlImprovedSQLHints.Name = "pnlImprovedSQLHints";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl7, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelControl9, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl10, 1, 4);
            this.tableLayoutPanel3.Controls.Add(this.labelControl11, 1, 5);
            this.tableLayoutPanel3.Controls.Add(this.lblImprovedSelect, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblImprovedInsert, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblImprovedMerge, 2, 5);
            this.tableLayoutPanel3.Controls.Add(this.lblImprovedDelete, 2, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblImprovedUpdate, 2, 3);
            this.tableLayoutPanel3.Controls.Add(this.rchSQL, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // lblImprovedSelect
            // 
            resources.ApplyResources(this.lblImprovedSelect, "lblImprovedSelect");
            this.lblImprovedSelect.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblImprovedSelect.Appearance.ForeColor")));
            this.lblImprovedSelect.Name = "lblImprovedSelect";
            // 
            // lblImprovedInsert
            // 
            resources.ApplyResources(this.lblImprovedInsert, "lblImprovedInsert");
            this.lblImprovedInsert.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblImprovedInsert.Appearance.ForeColor")));
            this.lblImprovedInsert.Name = "lblImprovedInsert";
            // 
            // lblImprovedMerge
            // 
            resources.ApplyResources(this.lblImprovedMerge, "lblImprovedMerge");
            this.lblImprovedMerge.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblImprovedMerge.Appearance.ForeColor")));
            this.lblImprovedMerge.Name = "lblImprovedMerge";
            // 
            // lblImprovedDelete
            // 
            resources.ApplyResources(this.lblImprovedDelete, "lblImprovedDelete");
            this.lblImprovedDelete.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblImprovedDelete.Appearance.ForeColor")));
            this.lblImprovedDelete.Name = "lblImprovedDelete";
            // 
            // lblImprovedUpdate
            // 
            resources.ApplyResources(this.lblImprovedUpdate, "lblImprovedUpdate");
            this.lblImprovedUpdate.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblImprovedUpdate.Appearance.ForeColor")));
            this.lblImprovedUpdate.Name = "lblImprovedUpdate";
            // 
            // rchSQL
            // 
            this.rchSQL.AllowFocus = false;
            resources.ApplyResources(this.rchSQL, "rchSQL");
            this.rchSQL.AutoSizeMode = Quest.Tuning.Common.RichEditAutoSizeMode.Height;
            this.rchSQL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            this.rchSQL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel3.SetColumnSpan(this.rchSQL, 3);
            this.rchSQL.LinkFontSize = 17;
            this.rchSQL.Name = "rchSQL";
            this.rchSQL.ReadOnly = true;
            this.rchSQL.RowHeightMargin = 5;
            // 
            // pnlIndexRecommedHints
            // 
            this.pnlIndexRecommedHints.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlIndexRecommedHints.Appearance.BackColor")));
            this.pnlIndexRecommedHints.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlIndexRecommedHints, "pnlIndexRecommedHints");
            this.pnlIndexRecommedHints.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlIndexRecommedHints.Controls.Add(this.tableLayoutPanel4);
            this.pnlIndexRecommedHints.Name = "pnlIndexRecommedHints";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.labelControl21, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.labelControl22, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.labelControl23, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.labelControl24, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.lblIndexRecommendCount, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblBtreeIndexCount, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblCompositeBtreeIndexCount, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.lblBitmapIndexCount, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.lblCompositeBitmapIndexCount, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.labelControl20, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // labelControl21
            // 
            resources.ApplyResources(this.labelControl21, "labelControl21");
            this.labelControl21.Name = "labelControl21";
            // 
            // labelControl22
            // 
            resources.ApplyResources(this.labelControl22, "labelControl22");
            this.labelControl22.Name = "labelControl22";
            // 
            // labelControl23
            // 
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // labelControl24
            // 
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Name = "labelControl24";
            // 
            // lblIndexRecommendCount
            // 
            resources.ApplyResources(this.lblIndexRecommendCount, "lblIndexRecommendCount");
            this.lblIndexRecommendCount.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblIndexRecommendCount.Appearance.ForeColor")));
            this.lblIndexRecommendCount.Name = "lblIndexRecommendCount";
            // 
            // lblBtreeIndexCount
            // 
            resources.ApplyResources(this.lblBtreeIndexCount, "lblBtreeIndexCount");
            this.lblBtreeIndexCount.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblBtreeIndexCount.Appearance.ForeColor")));
            this.lblBtreeIndexCount.Name = "lblBtreeIndexCount";
            // 
            // lblCompositeBtreeIndexCount
            // 
            resources.ApplyResources(this.lblCompositeBtreeIndexCount, "lblCompositeBtreeIndexCount");
            this.lblCompositeBtreeIndexCount.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCompositeBtreeIndexCount.Appearance.ForeColor")));
            this.lblCompositeBtreeIndexCount.Name = "lblCompositeBtreeIndexCount";
            // 
            // lblBitmapIndexCount
            // 
            resources.ApplyResources(this.lblBitmapIndexCount, "lblBitmapIndexCount");
            this.lblBitmapIndexCount.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblBitmapIndexCount.Appearance.ForeColor")));
            this.lblBitmapIndexCount.Name = "lblBitmapIndexCount";
            // 
            // lblCompositeBitmapIndexCount
            // 
            resources.ApplyResources(this.lblCompositeBitmapIndexCount, "lblCompositeBitmapIndexCount");
            this.lblCompositeBitmapIndexCount.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCompositeBitmapIndexCount.Appearance.ForeColor")));
            this.lblCompositeBitmapIndexCount.Name = "lblCompositeBitmapIndexCount";
            // 
            // labelControl20
            // 
            resources.ApplyResources(this.labelControl20, "labelControl20");
            this.labelControl20.Name = "labelControl20";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.MouseLeave += new System.EventHandler(this.SQLCounters_MouseLeave);
            this.labelControl2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SQLCounters_MouseMove_SQL);
            // 
            // lblNumIndex
            // 
            resources.ApplyResources(this.lblNumIndex, "lblNumIndex");
            this.lblNumIndex.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblNumIndex.Appearance.ForeColor")));
            this.lblNumIndex.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblNumIndex.Name = "lblNumIndex";
            this.lblNumIndex.MouseLeave += new System.EventHandler(this.SQLCounters_MouseLeave);
            this.lblNumIndex.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SQLCounters_MouseMove_Index);
            // 
            // lblNumImprovedSQL
            // 
            resources.ApplyResources(this.lblNumImprovedSQL, "lblNumImprovedSQL");
            this.lblNumImprovedSQL.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblNumImprovedSQL.Appearance.ForeColor")));
            this.lblNumImprovedSQL.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblNumImprovedSQL.Name = "lblNumImprovedSQL";
            this.lblNumImprovedSQL.MouseLeave += new System.EventHandler(this.SQLCounters_MouseLeave);
            this.lblNumImprovedSQL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SQLCounters_MouseMove_SQL);
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl19.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.MouseLeave += new System.EventHandler(this.SQLCounters_MouseLeave);
            this.labelControl19.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SQLCounters_MouseMove_Index);
            // 
            // lblNumValidSQL
            // 
            resources.ApplyResources(this.lblNumValidSQL, "lblNumValidSQL");
            this.lblNumValidSQL.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblNumValidSQL.Appearance.ForeColor")));
            this.lblNumValidSQL.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblNumValidSQL.Name = "lblNumValidSQL";
            // 
            // baseTableLayoutPanel1
            // 
            resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl19, 0, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl3, 0, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.lblNumValidSQL, 1, 2);
            this.baseTableLayoutPanel1.Controls.Add(this.lblNumImprovedSQL, 1, 1);
            this.baseTableLayoutPanel1.Controls.Add(this.lblNumIndex, 1, 0);
            this.baseTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
            // 
            // ucSQLAndIndexCounters
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlForToolTip);
            this.Controls.Add(this.baseTableLayoutPanel1);
            this.Name = "ucSQLAndIndexCounters";
            this.MouseLeave += new System.EventHandler(this.SQLCounters_MouseLeave);
            ((System.ComponentModel.ISupportInitialize)(this.pnlForToolTip)).EndInit();
            this.pnlForToolTip.ResumeLayout(false);
            this.pnlForToolTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerImproveSQLHints)).EndInit();
            this.popupContainerImproveSQLHints.ResumeLayout(false);
            this.popupContainerImproveSQLHints.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlImprovedSQLHints)).EndInit();
            this.pnlImprovedSQLHints.ResumeLayout(false);
            this.pnlImprovedSQLHints.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlIndexRecommedHints)).EndInit();
            this.pnlIndexRecommedHints.ResumeLayout(false);
            this.pnlIndexRecommedHints.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.baseTableLayoutPanel1.ResumeLayout(false);
            this.baseTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlForToolTip;
        private Quest.Tuning.Common.DevExpressPopupContainerControl popupContainerImproveSQLHints;
        private DevExpress.XtraEditors.PanelControl pnlIndexRecommedHints;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl lblIndexRecommendCount;
        private DevExpress.XtraEditors.LabelControl lblBtreeIndexCount;
        private DevExpress.XtraEditors.LabelControl lblCompositeBtreeIndexCount;
        private DevExpress.XtraEditors.LabelControl lblBitmapIndexCount;
        private DevExpress.XtraEditors.LabelControl lblCompositeBitmapIndexCount;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.PanelControl pnlImprovedSQLHints;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl lblImprovedSelect;
        private DevExpress.XtraEditors.LabelControl lblImprovedInsert;
        private DevExpress.XtraEditors.LabelControl lblImprovedMerge;
        private DevExpress.XtraEditors.LabelControl lblImprovedDelete;
        private DevExpress.XtraEditors.LabelControl lblImprovedUpdate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblNumIndex;
        private DevExpress.XtraEditors.LabelControl lblNumImprovedSQL;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblNumValidSQL;
        private Quest.Tuning.Common.BaseTableLayoutPanel baseTableLayoutPanel1;
        private Quest.Tuning.Common.DevExpressRichTextEdit rchSQL;
    }
}
