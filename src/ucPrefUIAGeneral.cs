/*
 * Preferences page deriving from ucPrefBase that adds no behaviour of its own. Its designer code
 * only sets the inherited grpContent group caption to "Optimize Indexes" in word-wrapped 8pt
 * Tahoma.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Preferences;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Quest.Tuning.Oracle.UIA
{
	public class ucPrefUIAGeneral : ucPrefBase
	{
		private System.ComponentModel.IContainer components = null;

		public ucPrefUIAGeneral()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Releases the designer container, when present, before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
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
            this.grpContent.BeginInit();
            this.pnlSpace.BeginInit();
            this.SuspendLayout();
            this.grpContent.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8F);
            this.grpContent.AppearanceCaption.Options.UseFont = true;
            this.grpContent.AppearanceCaption.Options.UseTextOptions = true;
            this.grpContent.AppearanceCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.grpContent.Text = "Optimize Indexes";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucPrefUIAGeneral";
            this.grpContent.EndInit();
            this.pnlSpace.EndInit();
            this.ResumeLayout(false);
		}
		#endregion
	}//ucPrefUIAGeneral
}//namespace
