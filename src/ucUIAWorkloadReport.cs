/*
 * A WinForms user control that shows a printable report of the current result (Gen) in a print
 * control docked over its whole area. Set disposes the old report, stores the result in the shared
 * static CurrentGen and puts the preview into its waiting state. ShowReport then builds the report
 * from CurrentSet and CurrentGen. It runs again when the print control raises OnRegChange, or when
 * a summary-loaded notice arrives for the current set while the control is visible. Statement
 * details that come back through the controller are merged into the matching statements of
 * CurrentGen. The public ucPrintControl_ methods pass requests on to the controller or to other
 * controls and return what comes back.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
    public class ucUIAWorkloadReport : UIAGenDetailMidLvl
    {
        private ucPrintControl PrintControl;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider hlpUIAReport;

        /// <summary>
        /// The print control is created right after InitializeComponent, so it exists before Load
        /// or any Set call uses it.
        /// </summary>
        public ucUIAWorkloadReport()
        {
            InitializeComponent();
            PrintControl = new ucPrintControl();
            PrintControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(PrintControl);
        }

        /// <summary>
        /// Order matters: Clear disposes the report built for the old result before CurrentGen
        /// changes, and GenerateReport then takes it off the preview.
        /// </summary>
        public void Set(Gen aGen)
        {
            this.Clear();
            UIAGenDetailMidLvl.CurrentGen = aGen;
            this.GenerateReport();
        }

        public void Clear()
        {
            // Only a report of type rptOptimzeIndexesReport is cleared and disposed. No report, or
            // a report of another type, is left as it is.
            if (PrintControl != null)
            {
                rptOptimzeIndexesReport wRpt = PrintControl.Report as rptOptimzeIndexesReport;
                if (wRpt != null)
                {
                    wRpt.ClearAll();
                    wRpt.Dispose();
                }
            }
        }

        #region Report

        /// <summary>
        /// The result just set gets a new report: the preview lets go of the old one and waits for ShowReport.
        /// </summary>
        public void GenerateReport()
        {
            PrintControl.Report = null;
            // A null result leaves the preview empty and not waiting.
            if (UIAGenDetailMidLvl.CurrentGen != null)
            {
                PrintControl.WaitToGenerateReport();
            }
        }

        public void ShowReport()
        {
            // The preview is put into its waiting state before the new report is assigned. The
            // report receives this control along with the set and the result.
            PrintControl.WaitToGenerateReport();
            PrintControl.Report = new Quest.Tuning.Oracle.UIA.rptOptimzeIndexesReport(CurrentSet, UIAGenDetailMidLvl.CurrentGen, this);
        }

        #endregion Report
        #region User
        public void initHelp()
        {
            hlpUIAReport.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hlpUIAReport, this, HelpTopics.UIA_Index_Optimization);
        }

        private void ucUIAWorkloadReport_Load(object sender, EventArgs e)
        {
            // In the designer the method returns before it touches the print bar, the event
            // subscription or the help file.
            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            PrintControl.PrintBarManager.PrintControl.ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.ArrangeWithFitToPage);
            // Each registration change raised by the print control rebuilds the report through
            // ShowReport.
            this.PrintControl.OnRegChange += ucPrintControl_OnRegChange;

            initHelp();
        }

        #endregion User

        #region event
        private void ucPrintControl_OnRegChange(object sender, EventArgs e)
        {
            this.ShowReport();
        }

        public Set ucPrintControl_GetSQLDetails(Set aSet)
        {
            // The controller answers with a list of sets and only its first element is used. A
            // null or empty list gives null.
            var wResult = base.ExecuteInController(UIACommand.LoadGenSQLDetail, aSet) as System.Collections.Generic.List<Set>;
            if (TCommon.HasElement(wResult))
            {
                if (wResult[0] == null)
                {
                    return null;
                }
                return wResult[0];
            }
            return null;
        }

        public Set ucPrintControl_LoadSQLRecommandedIndexList(Set aSet)
        {
            // aSet is changed in place: its Gens end up holding only the result returned by the
            // summary control, or nothing when that result is null.
            Gen wResult = (Gen)base.BaseExecuteUIToUI(UIToUI.LoadGenSQLDetail, UIAControl.GenDetailSummary, aSet);
            aSet.Gens.Clear();
            if (wResult != null)
            {
                aSet.Gens.Add(wResult);
            }
            return aSet;
        }

        public string ucPrintControl_OnGetAllIndexScript(Gen aGen)
        {
            // Returns null when the answer is not a string.
            return base.BaseExecuteUIToUI(UIToUI.GetIndexScriptText, UIAControl.GenDetailIndexScript, aGen) as string;
        }

        /// <summary>
        /// Only two actions are acted on: a LoadGenSQLDetail command return and a LoadingGenSummary
        /// notice. Every path returns null.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            Set wSet = aObject as Set;
            if (aAction is CommandReturn)
            {
                CommandReturn wAction = aAction as CommandReturn;
                if (wAction.Command == UIACommand.LoadGenSQLDetail)
                {
                    ReturnLoadGenSQLDetail(wAction.Type, wSet);
                    return null;
                }
            }
            // A report shown before the result's summary had loaded is made again from the loaded result.
            else if (aAction is UIToUI && (UIToUI)aAction == UIToUI.LoadingGenSummary && this.Visible && IsCurrent(wSet))
            {
                this.ShowReport();
            }
            return null;
        }

        /// <summary>
        /// Details of a statement of the shown result that came back through the dispatcher are put on that
        /// statement, so the next report of the result prints them.
        /// </summary>
        private void ReturnLoadGenSQLDetail(ReturnType aReturnType, Set aSet)
        {
            // The merge ends silently on an error return, a missing set or missing statements, a
            // result other than the shown one, or a shown result with no statement list.
            if (aReturnType == ReturnType.ErrorReturn || aSet == null || !TCommon.HasElement(aSet.Gens) || !IsCurrentGen(aSet.Gens[0])
                || !TCommon.HasElement(aSet.Gens[0].SQLs) || UIAGenDetailMidLvl.CurrentGen.SQLs == null)
            {
                return;
            }
            foreach (WorkloadSQL wDetail in aSet.Gens[0].SQLs)
            {
                // Statements are matched by ID through the SQLs indexer of the current result. A
                // detail whose ID gives null is skipped.
                WorkloadSQL wSQL = UIAGenDetailMidLvl.CurrentGen.SQLs[wDetail.ID];
                if (wSQL != null)
                {
                    // Each field is replaced only when the detail carries a value, so a partial
                    // detail keeps the data already loaded.
                    wSQL.SQLText = wDetail.SQLText ?? wSQL.SQLText;
                    wSQL.ParsedExplainPlan = wDetail.ParsedExplainPlan ?? wSQL.ParsedExplainPlan;
                    wSQL.ImprovedExplainPlan = wDetail.ImprovedExplainPlan ?? wSQL.ImprovedExplainPlan;
                    wSQL.ProjectionStats = wDetail.ProjectionStats ?? wSQL.ProjectionStats;
                    wSQL.ActualStatList = wDetail.ActualStatList ?? wSQL.ActualStatList;
                }
            }
        }

        #endregion event

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the help provider, font scaling, padding and size, and hooks the Load handler
        /// that finishes setup at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.hlpUIAReport = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucUIAWorkloadReport";
            this.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.Size = new System.Drawing.Size(983, 614);
            this.Load += new System.EventHandler(this.ucUIAWorkloadReport_Load);
            this.ResumeLayout(false);
        }
    }
}
