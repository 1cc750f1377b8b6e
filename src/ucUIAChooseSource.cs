/*
 * Wizard page that lets the user pick one of four workload sources: AWR, PA, the SQL area or
 * manual entry. Each button click sends a usage-statistics feature event and then calls
 * ChooseSource. ChooseSource records the source on the current set and moves the wizard to the
 * collect-criteria page, passing the source along. The AWR path can first require accepting a
 * license dialog. A ControllerAction.NewSetForWorkflow sent through ExecuteInUIFromUserControl
 * takes the manual path with no click and no statistics event.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.Business;
using Quest.Tuning.SQLWorkload;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Quest.Tuning.Oracle.UIA
{
	public class ucUIAChooseSource : UIAPageMidLvl
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnManual;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnSQLArea;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnPA;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton btnAWR;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private Quest.Tuning.Common.BaseTableLayoutPanel tableLayoutPanel1;
		private Quest.Tuning.Common.BaseTableLayoutPanel tableLayoutPanel3;
		private Quest.Tuning.Common.BasePanel pnlMainContainer;
		private System.Windows.Forms.HelpProvider hlpUIASelectSource;

		public ucUIAChooseSource() : base()
		{
			InitializeComponent();
			// Help wiring is skipped when DesignMode reports true, so the designer never runs
			// initHelp.
			if (!DesignMode) {
				initHelp();
			}
		}

		#region ------ Designer generated code ------
		protected override void Dispose( bool disposing )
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUIAChooseSource));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.btnManual = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.tableLayoutPanel1 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.btnAWR = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.btnSQLArea = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnPA = new Quest.Tuning.Common.DevExpressCtrls.DevExpressSimpleButton();
            this.tableLayoutPanel3 = new Quest.Tuning.Common.BaseTableLayoutPanel();
            this.pnlMainContainer = new Quest.Tuning.Common.BasePanel();
            this.hlpUIASelectSource = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.pnlMainContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl1.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.hlpUIASelectSource.SetShowHelp(this.labelControl1, ((bool)(resources.GetObject("labelControl1.ShowHelp"))));
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl8.Appearance.ForeColor")));
            this.labelControl8.AutoEllipsis = true;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            this.hlpUIASelectSource.SetShowHelp(this.labelControl8, ((bool)(resources.GetObject("labelControl8.ShowHelp"))));
            // 
            // btnManual
            // 
            resources.ApplyResources(this.btnManual, "btnManual");
            this.btnManual.AutosizeGroupID = "ucUIAChooseSource";
            this.btnManual.Name = "btnManual";
            this.hlpUIASelectSource.SetShowHelp(this.btnManual, ((bool)(resources.GetObject("btnManual.ShowHelp"))));
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labelControl8, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControl5, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnManual, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnAWR, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSQLArea, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPA, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.hlpUIASelectSource.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl5.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            this.hlpUIASelectSource.SetShowHelp(this.labelControl5, ((bool)(resources.GetObject("labelControl5.ShowHelp"))));
            // 
            // btnAWR
            // 
            resources.ApplyResources(this.btnAWR, "btnAWR");
            this.btnAWR.AutosizeGroupID = "ucUIAChooseSource";
            this.btnAWR.Name = "btnAWR";
            this.hlpUIASelectSource.SetShowHelp(this.btnAWR, ((bool)(resources.GetObject("btnAWR.ShowHelp"))));
            this.btnAWR.Click += new System.EventHandler(this.btnAWR_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl4.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            this.hlpUIASelectSource.SetShowHelp(this.labelControl4, ((bool)(resources.GetObject("labelControl4.ShowHelp"))));
            // 
            // btnSQLArea
            // 
            resources.ApplyResources(this.btnSQLArea, "btnSQLArea");
            this.btnSQLArea.AutosizeGroupID = "ucUIAChooseSource";
            this.btnSQLArea.Name = "btnSQLArea";
            this.hlpUIASelectSource.SetShowHelp(this.btnSQLArea, ((bool)(resources.GetObject("btnSQLArea.ShowHelp"))));
            this.btnSQLArea.Click += new System.EventHandler(this.btnSQLArea_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.hlpUIASelectSource.SetShowHelp(this.labelControl2, ((bool)(resources.GetObject("labelControl2.ShowHelp"))));
            // 
            // btnPA
            // 
            resources.ApplyResources(this.btnPA, "btnPA");
            this.btnPA.AutosizeGroupID = "ucUIAChooseSource";
            this.btnPA.Name = "btnPA";
            this.hlpUIASelectSource.SetShowHelp(this.btnPA, ((bool)(resources.GetObject("btnPA.ShowHelp"))));
            this.btnPA.Click += new System.EventHandler(this.btnPA_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.hlpUIASelectSource.SetShowHelp(this.tableLayoutPanel3, ((bool)(resources.GetObject("tableLayoutPanel3.ShowHelp"))));
            // 
            // pnlMainContainer
            // 
            resources.ApplyResources(this.pnlMainContainer, "pnlMainContainer");
            this.pnlMainContainer.BackColor = System.Drawing.Color.Transparent;
            this.pnlMainContainer.Controls.Add(this.tableLayoutPanel3);
            this.pnlMainContainer.Name = "pnlMainContainer";
            this.hlpUIASelectSource.SetShowHelp(this.pnlMainContainer, ((bool)(resources.GetObject("pnlMainContainer.ShowHelp"))));
            // 
            // ucUIAChooseSource
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMainContainer);
            this.Name = "ucUIAChooseSource";
            this.hlpUIASelectSource.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.pnlMainContainer.ResumeLayout(false);
            this.pnlMainContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
			}
		#endregion
		#endregion

		#region ------ Start Specific Code ------

		/// <summary>
		/// Always returns null. CommandReturn actions are dropped at once. Among ControllerAction
		/// values only NewSetForWorkflow acts: it chooses the manual source as btnManual would, but
		/// sends no usage event.
		/// </summary>
		public override object ExecuteInUIFromUserControl(object aAction, object aObject)
		{
			object lResult = null;

			if (aAction is CommandReturn) {
				return lResult;
			}

			if (aAction is ControllerAction) {
				ControllerAction lAction = (ControllerAction)aAction;
				switch (lAction) {
					case ControllerAction.NewSetForWorkflow:
						ChooseSource(CollectSource.SQL_Manual);
						break;
				}
			}

			return lResult;
		}//ExecuteInUIFromUserControl


		/// <summary>
		/// Saving happens only while the set is in SetupSource: the set from CurrentSet.IDCopy()
		/// gets a new criteria object carrying the source and is saved with state SetupCriteria. In
		/// any other state nothing is saved, yet navigation still runs.
		/// </summary>
		private void ChooseSource(CollectSource source)
		{
			//Save the collection criteria
			if (CurrentSet.State == SetState.SetupSource) {
				Quest.Tuning.SQLWorkload.CollectCriteria lL5CollectCriteria = null;
				Set lSet = CurrentSet.IDCopy();

				//protective
				lSet.CollectCriteria = new Quest.Tuning.Oracle.SQLWorkload.CollectCriteria();

				lL5CollectCriteria = lSet.CollectCriteria;
				lL5CollectCriteria.Source = source;

				SaveCollectCriteria(lSet, SetState.SetupCriteria);
			}

			// Navigation comes first, then BaseExecuteUIToUI hands the chosen source to the
			// CollectCriteria page.
			Navigate(UIAControl.CollectCriteria);
			BaseExecuteUIToUI(UIToUI.CollectCriteriaStartingSource, UIAControl.CollectCriteria, source);
		}//ChooseSource

		#region Usage Statistics 

		/// <summary>
		/// Each of these helpers sends one feature event in the OptimizeIndexes category, labelled
		/// with the chosen source.
		/// </summary>
		private void UsageStatistics_OptimizeIndexes_ChooseSource_AWR()
		{
			UserStatisticsCollector.Instance.SendFeatureEvent(@"OptimizeIndexes", @"OptimizeIndexes ChooseSource AWR");
		}

		private void UsageStatistics_OptimizeIndexes_ChooseSource_PA()
		{
			UserStatisticsCollector.Instance.SendFeatureEvent(@"OptimizeIndexes", @"OptimizeIndexes ChooseSource PI");
		}

		private void UsageStatistics_OptimizeIndexes_ChooseSource_SQLArea()
		{
			UserStatisticsCollector.Instance.SendFeatureEvent(@"OptimizeIndexes", @"OptimizeIndexes ChooseSource SQLArea");
		}

		private void UsageStatistics_OptimizeIndexes_ChooseSource_ScanCode()
		{
			UserStatisticsCollector.Instance.SendFeatureEvent(@"OptimizeIndexes", @"OptimizeIndexes ChooseSource ScanCode");
		}

		#endregion

		/// <summary>
		/// When licensing confirmation is required, the statistics event and the source choice
		/// happen only if the dialog returns OK, so cancelling leaves the page unchanged. Without
		/// that requirement both run at once.
		/// </summary>
		private void btnAWR_Click(object sender, System.EventArgs e)
		{
			Oracle.Common.TParaComm lsingTOracleFields = Oracle.Common.TParaComm.Instance;
			if (lsingTOracleFields.AskForOracleLicensingAgreement) {
				using (var lfrm = new Quest.Tuning.Oracle.SQLWorkload.frmLicenseAgreement(Quest.Tuning.Oracle.Common.HelpTopics._161_AWRLicense)) {
					if (lfrm.ShowDialog(this) == DialogResult.OK) {
						UsageStatistics_OptimizeIndexes_ChooseSource_AWR();
						ChooseSource(CollectSource.SQL_AWR);
					}
				}
			} else {
				UsageStatistics_OptimizeIndexes_ChooseSource_AWR();
				ChooseSource(CollectSource.SQL_AWR);
			}
		}

		private void btnPA_Click(object sender, System.EventArgs e)
		{
			UsageStatistics_OptimizeIndexes_ChooseSource_PA();
			ChooseSource(CollectSource.PerformanceAdvisor);
		}

		private void btnSQLArea_Click(object sender, System.EventArgs e)
		{
			UsageStatistics_OptimizeIndexes_ChooseSource_SQLArea();
			ChooseSource(CollectSource.SQL_SQLArea);
		}

		private void btnManual_Click(object sender, System.EventArgs e)
		{
			UsageStatistics_OptimizeIndexes_ChooseSource_ScanCode();
			ChooseSource(CollectSource.SQL_Manual);
		}


		//Help related
		private void initHelp()
		{
			hlpUIASelectSource.HelpNamespace = TOracleCommon.GetOracleHelpFile();
			THelpFile.AssignHelpTopic(hlpUIASelectSource, this, HelpTopics._170_IMPL);
		}//initHelp

		#endregion
	}//ucUIAChooseSource
}//namespace
