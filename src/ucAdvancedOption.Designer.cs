namespace Quest.Tuning.Oracle.UIA
{
    partial class ucAdvancedOption
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SpinEdit spnEdtCompositeColumn;
        private DevExpress.XtraEditors.SpinEdit spnEdtNumIndex;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TrackBarControl trackBarControlDegree;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditBitmap;
        private DevExpress.XtraEditors.LabelControl lblOLTP;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit checkEditFunctionIndex;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lblDataWarehouse;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucAdvancedOption));
            this.spnEdtCompositeColumn = new DevExpress.XtraEditors.SpinEdit();
            this.spnEdtNumIndex = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.trackBarControlDegree = new DevExpress.XtraEditors.TrackBarControl();
            this.imageComboBoxEditBitmap = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.lblOLTP = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.checkEditFunctionIndex = new DevExpress.XtraEditors.CheckEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDataWarehouse = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.spnEdtCompositeColumn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEdtNumIndex.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDegree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDegree.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditBitmap.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFunctionIndex.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // spnEdtCompositeColumn
            // 
            resources.ApplyResources(this.spnEdtCompositeColumn, "spnEdtCompositeColumn");
            this.spnEdtCompositeColumn.Name = "spnEdtCompositeColumn";
            this.spnEdtCompositeColumn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnEdtCompositeColumn.Properties.IsFloatValue = false;
            this.spnEdtCompositeColumn.Properties.Mask.EditMask = resources.GetString("spnEdtCompositeColumn.Properties.Mask.EditMask");
            this.spnEdtCompositeColumn.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spnEdtCompositeColumn.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spnEdtCompositeColumn.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spnEdtCompositeColumn.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnEdtCompositeColumn.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // spnEdtNumIndex
            // 
            resources.ApplyResources(this.spnEdtNumIndex, "spnEdtNumIndex");
            this.spnEdtNumIndex.Name = "spnEdtNumIndex";
            this.spnEdtNumIndex.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnEdtNumIndex.Properties.IsFloatValue = false;
            this.spnEdtNumIndex.Properties.Mask.EditMask = resources.GetString("spnEdtNumIndex.Properties.Mask.EditMask");
            this.spnEdtNumIndex.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spnEdtNumIndex.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spnEdtNumIndex.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.spnEdtNumIndex.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnEdtNumIndex.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // trackBarControlDegree
            // 
            resources.ApplyResources(this.trackBarControlDegree, "trackBarControlDegree");
            this.trackBarControlDegree.Name = "trackBarControlDegree";
            this.trackBarControlDegree.Properties.LargeChange = 1;
            this.trackBarControlDegree.Properties.LookAndFeel.SkinName = "Caramel";
            this.trackBarControlDegree.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.trackBarControlDegree.Properties.Maximum = 4;
            this.tableLayoutPanel1.SetRowSpan(this.trackBarControlDegree, 2);
            this.trackBarControlDegree.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // imageComboBoxEditBitmap
            // 
            resources.ApplyResources(this.imageComboBoxEditBitmap, "imageComboBoxEditBitmap");
            this.imageComboBoxEditBitmap.Name = "imageComboBoxEditBitmap";
            this.imageComboBoxEditBitmap.Properties.Appearance.Options.UseTextOptions = true;
            this.imageComboBoxEditBitmap.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this.imageComboBoxEditBitmap.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("imageComboBoxEditBitmap.Properties.Buttons"))))});
            this.imageComboBoxEditBitmap.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEditBitmap_SelectedIndexChanged);
            this.imageComboBoxEditBitmap.EditValueChanged += new System.EventHandler(this.EditValueChanged);
            // 
            // lblOLTP
            // 
            resources.ApplyResources(this.lblOLTP, "lblOLTP");
            this.lblOLTP.Name = "lblOLTP";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // checkEditFunctionIndex
            // 
            resources.ApplyResources(this.checkEditFunctionIndex, "checkEditFunctionIndex");
            this.tableLayoutPanel1.SetColumnSpan(this.checkEditFunctionIndex, 2);
            this.checkEditFunctionIndex.Name = "checkEditFunctionIndex";
            this.checkEditFunctionIndex.Properties.AutoWidth = true;
            this.checkEditFunctionIndex.Properties.Caption = resources.GetString("checkEditFunctionIndex.Properties.Caption");
            this.checkEditFunctionIndex.CheckedChanged += new System.EventHandler(this.checkEditFunctionIndex_CheckedChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.trackBarControlDegree, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblDataWarehouse, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.checkEditFunctionIndex, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblOLTP, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.imageComboBoxEditBitmap, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.spnEdtCompositeColumn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.spnEdtNumIndex, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblDataWarehouse
            // 
            resources.ApplyResources(this.lblDataWarehouse, "lblDataWarehouse");
            this.lblDataWarehouse.Name = "lblDataWarehouse";
            // 
            // ucAdvancedOption
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucAdvancedOption.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucAdvancedOption";
            ((System.ComponentModel.ISupportInitialize)(this.spnEdtCompositeColumn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnEdtNumIndex.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDegree.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControlDegree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditBitmap.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditFunctionIndex.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
