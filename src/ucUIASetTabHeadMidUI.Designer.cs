using Quest.Tuning.Common.TabComponent;
namespace Quest.Tuning.Oracle.UIA
{
    partial class ucUIASetTabHeadMidUI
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
            this.ucTabControl = new Quest.Tuning.Common.TabComponent.ucThirdPageTabControl();
            this.hlpUIASetTabHeader = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // ucTabControl
            // 
            this.ucTabControl.AutoSize = true;
            this.ucTabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTabControl.Location = new System.Drawing.Point(0, 0);
            this.ucTabControl.MinimumSize = new System.Drawing.Size(0, 22);
            this.ucTabControl.Name = "ucTabControl";
            this.ucTabControl.SessionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(163)))), ((int)(((byte)(218)))));
            this.ucTabControl.Size = new System.Drawing.Size(798, 28);
            this.ucTabControl.TabIndex = 0;
            this.ucTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.ucTabControl_SelectedPageChanged);
            this.ucTabControl.CloseButtonClick += new System.EventHandler(this.ucTabControl_CloseButtonClick);
            this.ucTabControl.HomeButtonClick += new System.EventHandler(this.ucTabControl_HomeButtonClick);
            this.ucTabControl.SessionNameChanged += new System.EventHandler(this.ucTabControl_SessionNameChanged);
            this.ucTabControl.SessionNameChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ucTabControl_SessionNameChanging);
            // 
            // ucUIASetTabHeadMidUI
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(163)))), ((int)(((byte)(218)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.ucTabControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "ucUIASetTabHeadMidUI";
            this.Size = new System.Drawing.Size(798, 24);
            this.Load += new System.EventHandler(this.ucUIASetTabMidUI_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Quest.Tuning.Common.TabComponent.ucThirdPageTabControl ucTabControl;
        private System.Windows.Forms.HelpProvider hlpUIASetTabHeader;
    }
}
