/*
 * Dialog that hosts a ucUIASetList and adds its own Open, Delete and Cancel buttons. Open and
 * Delete hand their clicks to the matching inner buttons through PerformClick, and they copy those
 * buttons' Enabled state whenever the inner control raises OnEnableDisableChanged.
 */
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Oracle.UIA
{
	public class frmSetList : BaseXtraForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpressSimpleButton btnOpen;
		private DevExpressSimpleButton btnDelete;
		private DevExpressSimpleButton btnCancel;
		private ucUIASetList ucUIASetList1;
		private HelpProvider hlpUIASetList;
		private BaseTableLayoutPanel baseTableLayoutPanel1;
		private VSFlowLayoutPanel vsFlowLayoutPanel1;
		private VSFlowLayoutPanel vsFlowLayoutPanel2;

		public frmSetList()
		{
			InitializeComponent();

			// Skipped in the designer, so design time neither subscribes to the inner control nor
			// loads the help file.
			if (!DesignMode)
			{
				ucUIASetList1.OnEnableDisableChanged += new delegate_General(ucUIASetList1_OnEnableDisableChanged);
				InitHelp();
			}
		}

		#region InitHelp
		private void InitHelp()
		{
			hlpUIASetList.HelpNamespace = Quest.Tuning.Oracle.Common.TOracleCommon.GetOracleHelpFile();
			Quest.Tuning.Oracle.Common.THelpFile.AssignHelpTopic(hlpUIASetList, this, Quest.Tuning.Oracle.Common.HelpTopics.RULESETLIST_DLG);
		}
		#endregion

		private void ucUIASetList1_OnEnableDisableChanged()
		{
			// Copies the inner buttons' Enabled state instead of working out its own.
			btnOpen.Enabled = ucUIASetList1.btnOpen.Enabled;
			btnDelete.Enabled = ucUIASetList1.btnDelete.Enabled;
		}

		public ucUIASetList UIASetList
		{
			get
			{
				return ucUIASetList1;
			}
		}
		#region btnClose_Click
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// The form's Open button is wired to this handler, so the open logic stays inside
			// ucUIASetList.
			ucUIASetList1.btnOpen.PerformClick();
		}
		#endregion

		#region btnDelete_Click
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			ucUIASetList1.btnDelete.PerformClick();
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// btnCancel also sets DialogResult.Cancel, so a modal caller receives Cancel.
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetList));
			this.btnOpen = new DevExpressSimpleButton();
			this.btnDelete = new DevExpressSimpleButton();
			this.btnCancel = new DevExpressSimpleButton();
			this.hlpUIASetList = new HelpProvider();
			this.ucUIASetList1 = new ucUIASetList();
			this.baseTableLayoutPanel1 = new BaseTableLayoutPanel();
			this.vsFlowLayoutPanel1 = new VSFlowLayoutPanel();
			this.vsFlowLayoutPanel2 = new VSFlowLayoutPanel();
			this.baseTableLayoutPanel1.SuspendLayout();
			this.vsFlowLayoutPanel1.SuspendLayout();
			this.vsFlowLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOpen
			// 
			resources.ApplyResources(this.btnOpen, "btnOpen");
			this.btnOpen.AutosizeGroupID = "frmSetList";
			this.btnOpen.Name = "btnOpen";
			this.hlpUIASetList.SetShowHelp(this.btnOpen, ((bool)(resources.GetObject("btnOpen.ShowHelp"))));
			this.btnOpen.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.hlpUIASetList.SetShowHelp(this.btnDelete, ((bool)(resources.GetObject("btnDelete.ShowHelp"))));
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.AutosizeGroupID = "frmSetList";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.hlpUIASetList.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ucUIASetList1
			// 
			resources.ApplyResources(this.ucUIASetList1, "ucUIASetList1");
			this.baseTableLayoutPanel1.SetColumnSpan(this.ucUIASetList1, 2);
			this.ucUIASetList1.Name = "ucUIASetList1";
			this.hlpUIASetList.SetShowHelp(this.ucUIASetList1, ((bool)(resources.GetObject("ucUIASetList1.ShowHelp"))));
			// 
			// baseTableLayoutPanel1
			// 
			resources.ApplyResources(this.baseTableLayoutPanel1, "baseTableLayoutPanel1");
			this.baseTableLayoutPanel1.Controls.Add(this.ucUIASetList1, 0, 0);
			this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel1, 0, 1);
			this.baseTableLayoutPanel1.Controls.Add(this.vsFlowLayoutPanel2, 1, 1);
			this.baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
			this.hlpUIASetList.SetShowHelp(this.baseTableLayoutPanel1, ((bool)(resources.GetObject("baseTableLayoutPanel1.ShowHelp"))));
			// 
			// vsFlowLayoutPanel1
			// 
			resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
			this.vsFlowLayoutPanel1.Controls.Add(this.btnDelete);
			this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
			this.hlpUIASetList.SetShowHelp(this.vsFlowLayoutPanel1, ((bool)(resources.GetObject("vsFlowLayoutPanel1.ShowHelp"))));
			// 
			// vsFlowLayoutPanel2
			// 
			resources.ApplyResources(this.vsFlowLayoutPanel2, "vsFlowLayoutPanel2");
			this.vsFlowLayoutPanel2.Controls.Add(this.btnCancel);
			this.vsFlowLayoutPanel2.Controls.Add(this.btnOpen);
			this.vsFlowLayoutPanel2.Name = "vsFlowLayoutPanel2";
			this.hlpUIASetList.SetShowHelp(this.vsFlowLayoutPanel2, ((bool)(resources.GetObject("vsFlowLayoutPanel2.ShowHelp"))));
			// 
			// frmSetList
			// 
			this.AcceptButton = this.btnOpen;
			this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("frmSetList.Appearance.BackColor")));
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.baseTableLayoutPanel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetList";
			this.hlpUIASetList.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.baseTableLayoutPanel1.ResumeLayout(false);
			this.baseTableLayoutPanel1.PerformLayout();
			this.vsFlowLayoutPanel1.ResumeLayout(false);
			this.vsFlowLayoutPanel1.PerformLayout();
			this.vsFlowLayoutPanel2.ResumeLayout(false);
			this.vsFlowLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
