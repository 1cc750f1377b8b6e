/*
 * Prints an index-optimization report for one workload set and one of its generations. The
 * constructor stores the set and generation, subscribes three events to handlers on the calling
 * workload-report control, and sets fonts, chart colours, label precision and page margins.
 * Nothing is read from the set or generation until printing. At print time the BeforePrint
 * handlers fill the summary labels, ask the OnGetAllIndexScript subscriber for the script text,
 * and format the set-name label. ClearAll drops both references, and later prints then fall back
 * to "not available" text and empty values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Threading;

using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.UIA;


namespace Quest.Tuning.Oracle.UIA
{
    public partial class rptOptimzeIndexesReport : OraReport
    {

        private Goal FGoal;
        private GoalStat FStat;
        /// <summary>
        /// Workload set whose name, search durations and collection criteria fill the summary
        /// labels. When it is null, the summary keeps its "not available" defaults and the set-name
        /// label gets an empty string.
        /// </summary>
        private Set CurrentSet = null;
        /// <summary>
        /// Generation that supplies the result time, improvement, index count and SQL count, and is
        /// passed to OnGetAllIndexScript. UpdateSummary is only called when both this and
        /// CurrentSet are non-null.
        /// </summary>
        private Gen CurrentGen = null;

        private int IndexListItemCount;
        private int ImpactedSQLCount;

        private IContainer components;
        /// <summary>
        /// Bands and controls of the report layout. The BeforePrint handlers below write text into
        /// several of them while the report prints.
        /// </summary>
        private DetailBand dtlSummary;
        private TopMarginBand TopMarginBand;
        private BottomMarginBand BottomMarginBand;
        private ReportHeaderBand ReportHeader;
        private XRControlStyle xrControlStyle1;
        private XRLabel lblSQLOptimizer;
        private XRLabel lblForOracle;
        private XRLabel lblDateValue;
        private XRLabel lblReportTitle;
        private XRPictureBox picSQLOptimizer;
        private GroupHeaderBand ghWorkloadSummary;
        private XRLabel lblSetName;
        private XRLabel lblWorkloadName;
        private XRLabel lblIndexAdviseTime;
        private XRLabel lblTotalNumberOfSQLUsingRecommendedIndexesContent;
        private XRLabel lblNumberOfIndexRecommendedContent;
        private XRLabel lblLatestIndexAdviseStartTimeContent;
        private XRLabel lblDurationSinceLastBestSoFarContent;
        private XRLabel lblCumulatedSearchTimeContent;
        private XRLabel lblTotalNumberOfSQLUsingRecommendedIndexes;
        private XRLabel lblNumberOfIndexRecommended;
        private XRLabel lblIndexConfigurationSummary;
        private XRLabel lblDurationSinceLastBestSoFar;
        private XRLabel lblLatestIndexAdviseStartTime;
        private XRLabel lblCumulatedSearchTime;
        private XRLabel lblSQLWorkloadNameContent;
        private DetailReportBand dtlRecommendedIndex;
        private DetailBand dtlRecommendedIndexList;
        private ReportHeaderBand dtlRecommendedIndexHeader;
        private XRLabel lblRecommenedIndexes;
        private DetailReportBand dtlWorkloadInformation;
        private DetailBand dtlWorkloadInformationDetails;
        private ReportHeaderBand dtlWorkloadInformationHeader;
        private XRLabel lblWorkloadInfoHeader;
        private DetailReportBand dtlRecommendedIndexScript;
        private DetailBand dtlRecommendedIndexScriptDetails;
        private ReportHeaderBand dtlRecommendedIndexScriptsHeader;
        private XRLabel lblRecommendedIndexScripts;
        private FormattingRule formattingRule1;
        private DetailReportBand dtlImpactSQL;
        private DetailBand lblImpactedSQLDetails_ImpactSQLDetails;
        private ReportHeaderBand dtlImpactSQLHeader;
        private XRLabel lblImpactedSQL_HeaderContent;
        private XRRichText lblScriptText;
        private XRTable xrTable2;
        private XRTableRow xrTableRow3;
        private XRTableCell lblRecommendedIndex_IndexName;
        private XRTableCell lblRecommendedIndex_IndexNameContent;
        private XRTableRow xrTableRow4;
        private XRTableCell lblRecommendedIndex_TableName;
        private XRTableCell lblRecommendedIndex_TableNameContent;
        private XRTableRow xrTableRow5;
        private XRTableCell lblRecommendedIndex_IndexColumns;
        private XRTableCell lblRecommendedIndex_IndexColumnsContent;
        private XRTableRow xrTableRow6;
        private XRTableCell lblRecommendedIndex_NumberofSQLAffected;
        private XRTableCell lblRecommendedIndex_NumberofSQLAffectedContent;
        private XRTableRow xrTableRow8;
        private XRTableCell lblRecommendedIndex_IndexSchema;
        private XRTableCell lblRecommendedIndex_IndexSchemaContent;
        private XRTableRow xrTableRow9;
        private XRTableCell lblRecommendedIndex_IndexType;
        private XRTableCell lblRecommendedIndex_IndexTypeContent;
        private XRTableRow xrTableRow10;
        private XRTableCell lblRecommendedIndex_DropScript;
        private XRTableCell lblRecommendedIndex_DropScriptContent;
        private XRLabel lblRecommendedIndexDetailsHeader;
        private XRLabel lblImpactedSQLDetails_Header;
        private XRRichText lblImpactedSQLDetails_SQLTextContent;
        private XRLabel lblImpactedSQLDetails_SQLText;
        private XRLabel xrLabel10;
        private XRLabel xrLabel9;
        private XRLabel xrLabel8;
        private XRLabel xrLabel13;
        private XRLabel xrLabel12;
        private XRLabel xrLabel11;
        private XRLabel xrLabel4;
        private XRLabel xrLabel2;
        private XRLabel xrLabel1;
        private XRLabel xrLabel7;
        private XRLabel xrLabel6;
        private XRLabel xrLabel5;
        private XRLabel lblSQLProjection;
        private DetailReportBand dtlOtherStat;
        private DetailBand dtlOtherStatDetail;
        private XRTable xrTable3;
        private XRTableRow xrTableRow34;
        private XRTableCell celStatColumnName;
        private XRTableCell celStatValue;
        private ReportHeaderBand dtlOtherStatHeader;
        private XRLabel lblOtherStat;
        private ReportFooterBand dtlOtherStatFooter;
        private DetailReportBand dtlSQLText;
        private DetailBand dtlSQLTextAndPlanDetail;
        private ReportHeaderBand dtlSQLTextAndPlanHeader;
        private XRPanel pnlBlankStat;
        private DetailReportBand dtlProjection;
        private DetailBand dtlProjectionDetail;
        private ReportHeaderBand dtlProjectionHeader;
        private DetailReportBand dtlSQLRecommendIndex;
        private DetailBand dtlSQLRecommendIndexDetail;
        private ReportHeaderBand dtlSQLRecommendIndexHeader;
        private XRTable xrTable4;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRLabel lblSQLRecommnedIndex;
        private XRTable xrTable5;
        private XRTableRow xrTableRow12;
        private XRTableCell celSQLIndexName;
        private XRTableCell celSQLIndexTable;
        private XRTableCell celSQLIndexColumn;
        private XRTableCell celSQLIndexType;
        private DevExpressReportChart devExpressReportChart1;
        private XRPanel xrPanel2;
        private XRLabel lblImprovementFoundSoFar;
        private XRLabel xrLabel3;
        private XRLabel lblWorkloadCriteriaSnapshot;
        private XRLabel lblWorkloadCriteriaDate;
        private XRLabel lblWrokloadCriteriaSource;
        private XRLabel xrLabel16;
        private XRLabel xrLabel15;
        private XRLabel xrLabel14;
        private XRTable tblSQLProjectionTotal;
        private XRTableRow xrTableRow2;
        private XRTableCell celProjectionTotal;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell8;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell26;
        private XRTableRow xrTableRow15;
        private XRTableCell xrTableCell28;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell30;
        private XRTableCell xrTableCell31;
        private XRTableRow xrTableRow16;
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell34;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell36;
        private XRTable tblSQLProjectionPreExecution;
        private XRTableRow xrTableRow21;
        private XRTableCell xrTableCell5;
        private XRTableRow xrTableRow25;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell13;
        private XRTableRow xrTableRow26;
        private XRTableCell xrTableCell14;
        private XRTableCell xrTableCell15;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell17;
        private XRTableRow xrTableRow27;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTableCell21;
        private XRLabel lblImprovementFoundSoFarContent;
        private DetailReportBand dtlPlan;
        private DetailBand Detail1;
        private ReportHeaderBand ReportHeader1;
        private XRPanel panOrgPlan;
        private XRLabel lblOrgPlanText;
        private XRLabel lblImpactedSQLDetails_OriginalPlan;
        private XRPanel panNewPlan;
        private XRLabel lblNewPlanText;
        private XRLabel lblImpactedSQLDetails_RecommendedPlan;
        private DetailReportBand dtlSQLSummary;
        private DetailBand dtlSQLSummaryDetails;
        private ReportHeaderBand dtlSQLSummaryHeader;
        private XRTable xrTable1;
        private XRTableRow xrTableRow20;
        private XRTableCell lblImpactedSQLDetails_SQLType;
        private XRTableCell lblImpactedSQLDetails_SQLTypeContent;
        private XRTableRow xrTableRow13;
        private XRTableCell lblImpactedSQLDetails_SQLTextPreview;
        private XRTableCell lblImpactedSQLDetails_SQLTextPreviewContent;
        private XRTableRow xrTableRow23;
        private XRTableCell lblImpactedSQLDetails_NumOfExec;
        private XRTableCell lblImpactedSQLDetails_NumOfExecContent;
        private XRTableRow xrTableRow22;
        private XRTableCell lblImpactedSQLDetails_NumOfRecommendedIndexes;
        private XRTableCell lblImpactedSQLDetails_NumOfRecommendedIndexesContent;
        private XRTableRow xrTableRow19;
        private XRTableCell lblImpactedSQLDetails_EstimatedChangesOnCost;
        private XRTableCell lblImpactedSQLDetails_EstimatedChangesOnCostContent;
        private DevExpressReportProgressBar pbImpactedSQLDetails_ChangesOnCost;
        private XRLabel lblImpactedSQLDetails_EstimatedChangesOnCostContent1;
        private XRTableRow xrTableRow18;
        private XRTableCell lblImpactedSQLDetails_EstimatedChangesOnIO;
        private XRTableCell lblImpactedSQLDetails_EstimatedChangesOnIOContent;
        private XRLabel lblImpactedSQLDetails_EstimatedChangesOnIOContent1;
        private DevExpressReportProgressBar pbImpactedSQLDetails_ChangesOnIO;
        private XRTableRow xrTableRow17;
        private XRTableCell lblImpactedSQLDetails_EstimatedChangesOnCPU;
        private XRTableCell lblImpactedSQLDetails_EstimatedChangesOnCPUContent;
        private XRLabel lblImpactedSQLDetails_EstimatedChangesOnCPUContent1;
        private DevExpressReportProgressBar pbImpactedSQLDetails_ChangesOnCPU;
        private XRTableRow xrTableRow24;
        private XRTableCell lblImpactedSQLDetails_EstimatedChangesOnElapsedTime;
        private XRTableCell lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent;
        private XRLabel lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1;
        private DevExpressReportProgressBar pbImpactedSQLDetails_ChangesOnElapsedTime;
        private XRLabel lblOriPlanNotes;
        private XRLabel lblNewPlanNotes;

        /// <summary>
        /// Subscribed in the constructor to the matching handler of the workload-report control
        /// passed in.
        /// </summary>
        public event delegate_GetSQLDetails OnGetSQLDetails;
        public event delegate_GetSQLDetails OnLoadSQLRecommandedIndexList;
        /// <summary>
        /// Raised by GenIndexScript with CurrentGen. The string it returns becomes the script band
        /// text. With no subscriber the band prints an empty string.
        /// </summary>
        public event delegate_GetAllIndexScript OnGetAllIndexScript;

        string IndexScript = string.Empty;

        /// <summary>
        /// Field initializers run before the constructor body, so this timestamp records when the
        /// report object was created, not when it prints. DateTime.ToString uses the current
        /// culture's default pattern, and the text ends with two newlines.
        /// </summary>
        private string C_ScriptIntroduction = string.Format(rcUIA_TempForReport.C_ScriptIntroduction, DateTime.Now.ToString()) + "\n\n";

        //Image Mode
        TPlanImageMode ImgMode = TParaUIA.Instance.UIAWorkloadReport_ImageModeSelectedValue.Value;

        public rptOptimzeIndexesReport(Set aSet, Gen aCurrentGen, ucUIAWorkloadReport aUIAWorkloadReportInstant)
        {
            // The control fields have no initializers. They must be created here before
            // SetComponentFont reads lblImpactedSQLDetails_SQLTextContent.Font and
            // lblScriptText.Font.
            InitializeComponent();

            this.SetComponentFont();

            // Only references are stored. The print handlers read the set and generation when
            // printing happens, so the printed values are whatever those objects hold at that
            // moment.
            CurrentSet = aSet;
            CurrentGen = aCurrentGen;

            // These use +=, so each new report adds its own subscriptions to the given control's
            // handlers. ClearAll does not remove them.
            this.OnGetSQLDetails += aUIAWorkloadReportInstant.ucPrintControl_GetSQLDetails;
            this.OnLoadSQLRecommandedIndexList += aUIAWorkloadReportInstant.ucPrintControl_LoadSQLRecommandedIndexList;
            this.OnGetAllIndexScript += aUIAWorkloadReportInstant.ucPrintControl_OnGetAllIndexScript;

            this.Name = "Optimize Indexes Report";

            // The colours are built from the ARGB integers held in the common parameters.
            ColorBetter = System.Drawing.Color.FromArgb(TParaComm.Instance.ChartSeriesColorProjectionBetter);
            ColorWorse = System.Drawing.Color.FromArgb(TParaComm.Instance.ChartSeriesColorProjectionWorse);

            // Chart label decimals follow the culture's NumberDecimalDigits. For example, a
            // culture with 2 decimal digits makes each of the four series show values such as
            // 12.35.
            this.SeriesPrimary.Label.PointOptions.ValueNumericOptions.Precision = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalDigits;
            this.SeriesSecondary1.Label.PointOptions.ValueNumericOptions.Precision = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalDigits;
            this.SeriesSecondary2.Label.PointOptions.ValueNumericOptions.Precision = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalDigits;
            this.SeriesSecondary3.Label.PointOptions.ValueNumericOptions.Precision = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalDigits;

            // System.Drawing.Printing.Margins takes left, right, top and bottom in hundredths of
            // an inch, so the bottom margin is slightly larger than the other three.
            this.Margins = new Margins(65, 65, 65, 68);
        }

        /// <summary>
        /// Only the set and generation are released. The event subscriptions stay in place, so a
        /// later print shows "not available" summary values, passes a null generation to
        /// OnGetAllIndexScript, and formats the set name with an empty string.
        /// </summary>
        public void ClearAll()
        {
            this.CurrentSet = null;
            this.CurrentGen = null;
        }


        /// <summary>
        /// Prepares fonts for the controls that show SQL text. The name list is reached through the
        /// type, so it is shared; clearing it first stops names added by an earlier report from
        /// carrying over. Each entry is a control Name string, not a control reference.
        /// </summary>
        private void SetComponentFont()
        {
            DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Clear();
            DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("picSQLOptimizer");
            DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblSQLOptimizer");
            DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblForOracle");
            DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblImpactedSQLDetails_SQLTextContent");
            DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("lblScriptText");
            DevExpressXtraReport.ReportUIComponent_NoCustomFontNeeded.Add("devExpressReportChart1");

            // Registers this report object with CustomFontUtil under the index-optimization report
            // user type.
            CustomFontUtil.Subscribe(CustomFontUserType.IndexOptimizationReport, this);

            Font f;

            // When no custom font is configured for Oracle SQL text, both SQL text controls keep
            // the font they already have.
            f = CustomFontUtil.GetFont(CustomFontUserType.OracleSQLText);
            if (f != null)
            {
                Font lb = f;

                CustomFontUtil.AdjustFontSizeByScale(CustomFontUserType.OracleSQLText, this.lblImpactedSQLDetails_SQLTextContent.Font, ref lb);
                this.lblImpactedSQLDetails_SQLTextContent.Font = lb;

                // AdjustFontSizeByScale takes lb by ref and may replace it. Resetting lb to f
                // makes the script text scale from the configured font rather than from the result
                // computed for the previous control.
                lb = f;
                CustomFontUtil.AdjustFontSizeByScale(CustomFontUserType.OracleSQLText, this.lblScriptText.Font, ref lb);
                this.lblScriptText.Font = lb;
            }
        }

        /// <summary>
        /// Fills the summary band. Every label first gets a "not available" default, and then each
        /// value that can be read from the set and generation overwrites its default.
        /// </summary>
        private void dtlSummary_BeforePrint(object sender, PrintEventArgs e)
        {
            // When the band is hidden, none of the labels are touched.
            if (this.dtlSummary.Visible)
            {               

                // With a language configured, the chained assignment sets the thread's UI culture
                // and gives the same culture to both resource classes. The NotAvailable text and
                // other resource strings then come from that culture.
                if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName))
                {
                    CultureInfo ci = Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
                    Quest.Tuning.SQLWorkload.rcSQLWorkload_TempForReport.Culture = ci;
                    rcUIA_TempForReport.Culture = ci;
                }

                // The defaults are written first, so any value skipped below still prints as "not
                // available" rather than as leftover layout text. Skipped values include a null
                // set, null criteria, sentinel values and empty collections.
                lblCumulatedSearchTimeContent.Text = rcUIA_TempForReport.NotAvailable;
                lblDurationSinceLastBestSoFarContent.Text = rcUIA_TempForReport.NotAvailable;
                lblLatestIndexAdviseStartTimeContent.Text = rcUIA_TempForReport.NotAvailable;
                lblNumberOfIndexRecommendedContent.Text = rcUIA_TempForReport.NotAvailable;
                lblTotalNumberOfSQLUsingRecommendedIndexesContent.Text = rcUIA_TempForReport.NotAvailable;

                lblWrokloadCriteriaSource.Text = rcUIA_TempForReport.NotAvailable;
                lblWorkloadCriteriaDate.Text = rcUIA_TempForReport.NotAvailable;
                lblWorkloadCriteriaSnapshot.Text = rcUIA_TempForReport.NotAvailable;

                if (CurrentSet != null)
                {
                    lblSQLWorkloadNameContent.Text = CurrentSet.Name;
                    lblCumulatedSearchTimeContent.Text = DisplayFormat.ToDisplayHMS(CurrentSet.SearchDuration.Total);
                    // The label's current text is used as the format pattern, and {0} receives
                    // today's date. This only happens when CurrentSet is non-null.
                    lblDateValue.Text = string.Format(lblDateValue.Text, DateTime.Today.ToString());
                    lblDurationSinceLastBestSoFarContent.Text = DisplayFormat.ToDisplayHMS(CurrentSet.SearchDuration.SinceLastImprove);

                    if (CurrentSet.CollectCriteria != null)
                    {
                        // CollectSource.None and TOracleCommon.DEFAULT_DATETIME act as "not set"
                        // markers, which leave the matching labels at "not available".
                        if (CurrentSet.CollectCriteria.Source != CollectSource.None)
                        {
                            lblWrokloadCriteriaSource.Text = SQLWorkloadString.ToDisplayText_TempForReport(CurrentSet.CollectCriteria.Source);
                        }
                        if (CurrentSet.CollectCriteria.Date != TOracleCommon.DEFAULT_DATETIME)
                        {
                            lblWorkloadCriteriaDate.Text = CurrentSet.CollectCriteria.Date.ToShortDateString();
                        }
                        // Only selected snapshots contribute, and their short start times are
                        // joined with ", ". For example, three snapshots with two selected,
                        // starting at 09:00 and 10:00, give "09:00, 10:00".
                        if (TCommon.HasElement(CurrentSet.CollectCriteria.SnapIDs))
                        {
                            List<string> lstSnapshotStartTime = new List<string>();

                            foreach (SnapshotStat lSnapshotStat in CurrentSet.CollectCriteria.SnapIDs)
                            {
                                if (lSnapshotStat.Selected)
                                {
                                    lstSnapshotStartTime.Add(lSnapshotStat.StartTimeTextShort);
                                }
                            }

                            lblWorkloadCriteriaSnapshot.Text = SQLWorkloadString.ConcatElement(lstSnapshotStartTime, ", ");
                        }
                    }


                    if (CurrentGen != null)
                    {
                        lblLatestIndexAdviseStartTimeContent.Text = DisplayFormat.ToDisplay(CurrentGen.ResultTime);
                    }

                    if (CurrentGen != null)
                    {
                        // The improvement is shown as a percentage string. Unlike the counts, it
                        // has no "not available" fallback once a generation exists.
                        lblImprovementFoundSoFarContent.Text = SQLWorkloadString.PercentString(CurrentGen.Improvement);

                        // A null or empty collection leaves "not available" instead of printing 0.
                        // For example, a generation with 3 indexes prints "3".
                        if (CurrentGen.Indexes != null && CurrentGen.Indexes.Count > 0)
                            lblNumberOfIndexRecommendedContent.Text = DisplayFormat.ToDisplay(CurrentGen.Indexes.Count);

                        if (CurrentGen.SQLs != null && CurrentGen.SQLs.Count > 0)
                            lblTotalNumberOfSQLUsingRecommendedIndexesContent.Text = DisplayFormat.ToDisplay(CurrentGen.SQLs.Count);

                        // Called last, after all the generic summary labels have been set, with
                        // the same generation.
                        UpdateSummary(CurrentGen);

                    }
                }
            }
        }

        /// <summary>
        /// Converts a value with SQLWorkloadString.ToPercent and clamps the result to the range 0
        /// to 100 as a float. For example, 135 becomes 100, -20 becomes 0 and 42.5 stays 42.5. A
        /// NaN result passes through, because Math.Min and Math.Max return NaN when either argument
        /// is NaN.
        /// </summary>
        private static float ConvertAndClipPercent(double aValue)
        {
            return (float)Math.Max(Math.Min(SQLWorkloadString.ToPercent(aValue), 100), 0);
        }

        /// <summary>
        /// The script text is fetched only when the band is visible, so a hidden script band never
        /// raises OnGetAllIndexScript.
        /// </summary>
        private void dtlRecommendedIndexScript_BeforePrint(object sender, PrintEventArgs e)
        {
            if (this.dtlRecommendedIndexScript.Visible)
            {
                lblScriptText.Text = GenIndexScript();
            }
        }

        /// <summary>
        /// Returns the script for CurrentGen from the OnGetAllIndexScript subscriber. The null
        /// check covers the case where no handler is attached, and then an empty string comes back.
        /// </summary>
        private string GenIndexScript()
        {
            string content = string.Empty;
            if (OnGetAllIndexScript != null)
                content = OnGetAllIndexScript(this.CurrentGen);
            return content;
        }

        /// <summary>
        /// The label's layout text acts as a format pattern, and {0} becomes the set name, or an
        /// empty string when no set is held. The label is then pinned to the top-left of its
        /// container at 1037 by 25 report units on every print, overriding its layout position and
        /// size.
        /// </summary>
        private void lblSetName_BeforePrint(object sender, PrintEventArgs e)
        {
            if (CurrentSet != null)
            {
                this.lblSetName.Text = string.Format(this.lblSetName.Text, CurrentSet.Name);
            }
            else
            {
                this.lblSetName.Text = string.Format(this.lblSetName.Text, string.Empty);
            }

            this.lblSetName.Location = new Point(0, 0);
            this.lblSetName.Size = new Size(1037, 25);

        }


    }
}
