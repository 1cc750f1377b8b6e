namespace Quest.Tuning.Oracle.UIA
{
    public partial class rptOptimzeIndexesReport : Quest.Tuning.Oracle.Common.OraReport
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptOptimzeIndexesReport));
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint1 = new DevExpress.XtraCharts.SeriesPoint("IO", new object[] {
            ((object)(50D))});
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView1 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint2 = new DevExpress.XtraCharts.SeriesPoint("Time", new object[] {
            ((object)(30D))});
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView2 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel3 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint3 = new DevExpress.XtraCharts.SeriesPoint("CPU", new object[] {
            ((object)(20D))});
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView3 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel4 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SeriesPoint seriesPoint4 = new DevExpress.XtraCharts.SeriesPoint("Cost", new object[] {
            ((object)(12D))});
            DevExpress.XtraCharts.SideBySideBarSeriesView sideBySideBarSeriesView4 = new DevExpress.XtraCharts.SideBySideBarSeriesView();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel5 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.dtlSummary = new DevExpress.XtraReports.UI.DetailBand();
            this.lblWorkloadCriteriaSnapshot = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorkloadCriteriaDate = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWrokloadCriteriaSource = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
            this.lblImprovementFoundSoFar = new DevExpress.XtraReports.UI.XRLabel();
            this.lblImprovementFoundSoFarContent = new DevExpress.XtraReports.UI.XRLabel();
            this.devExpressReportChart1 = new Quest.Tuning.Common.DevExpressCtrls.DevExpressReportChart();
            this.lblSQLWorkloadNameContent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotalNumberOfSQLUsingRecommendedIndexesContent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNumberOfIndexRecommendedContent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLatestIndexAdviseStartTimeContent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDurationSinceLastBestSoFarContent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCumulatedSearchTimeContent = new DevExpress.XtraReports.UI.XRLabel();
            this.lblTotalNumberOfSQLUsingRecommendedIndexes = new DevExpress.XtraReports.UI.XRLabel();
            this.lblNumberOfIndexRecommended = new DevExpress.XtraReports.UI.XRLabel();
            this.lblIndexConfigurationSummary = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDurationSinceLastBestSoFar = new DevExpress.XtraReports.UI.XRLabel();
            this.lblLatestIndexAdviseStartTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblCumulatedSearchTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblIndexAdviseTime = new DevExpress.XtraReports.UI.XRLabel();
            this.lblWorkloadName = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMarginBand = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMarginBand = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblSQLOptimizer = new DevExpress.XtraReports.UI.XRLabel();
            this.lblForOracle = new DevExpress.XtraReports.UI.XRLabel();
            this.lblDateValue = new DevExpress.XtraReports.UI.XRLabel();
            this.lblReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.picSQLOptimizer = new DevExpress.XtraReports.UI.XRPictureBox();
            this.xrControlStyle1 = new DevExpress.XtraReports.UI.XRControlStyle();
            this.ghWorkloadSummary = new DevExpress.XtraReports.UI.GroupHeaderBand();
            this.lblSetName = new DevExpress.XtraReports.UI.XRLabel();
            this.dtlRecommendedIndex = new DevExpress.XtraReports.UI.DetailReportBand();
            this.dtlRecommendedIndexList = new DevExpress.XtraReports.UI.DetailBand();
            this.lblRecommendedIndexDetailsHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblRecommendedIndex_IndexName = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblRecommendedIndex_IndexNameContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblRecommendedIndex_TableName = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblRecommendedIndex_TableNameContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblRecommendedIndex_IndexColumns = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblRecommendedIndex_IndexColumnsContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblRecommendedIndex_NumberofSQLAffected = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblRecommendedIndex_NumberofSQLAffectedContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblRecommendedIndex_IndexSchema = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblRecommendedIndex_IndexSchemaContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblRecommendedIndex_IndexType = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblRecommendedIndex_IndexTypeContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblRecommendedIndex_DropScript = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblRecommendedIndex_DropScriptContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.dtlRecommendedIndexHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblRecommenedIndexes = new DevExpress.XtraReports.UI.XRLabel();
            this.dtlWorkloadInformation = new DevExpress.XtraReports.UI.DetailReportBand();
            this.dtlWorkloadInformationDetails = new DevExpress.XtraReports.UI.DetailBand();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.dtlWorkloadInformationHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblWorkloadInfoHeader = new DevExpress.XtraReports.UI.XRLabel();
            this.dtlRecommendedIndexScript = new DevExpress.XtraReports.UI.DetailReportBand();
            this.dtlRecommendedIndexScriptDetails = new DevExpress.XtraReports.UI.DetailBand();
            this.lblScriptText = new DevExpress.XtraReports.UI.XRRichText();
            this.dtlRecommendedIndexScriptsHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblRecommendedIndexScripts = new DevExpress.XtraReports.UI.XRLabel();
            this.formattingRule1 = new DevExpress.XtraReports.UI.FormattingRule();
            this.dtlImpactSQL = new DevExpress.XtraReports.UI.DetailReportBand();
            this.lblImpactedSQLDetails_ImpactSQLDetails = new DevExpress.XtraReports.UI.DetailBand();
            this.lblImpactedSQLDetails_Header = new DevExpress.XtraReports.UI.XRLabel();
            this.dtlImpactSQLHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblImpactedSQL_HeaderContent = new DevExpress.XtraReports.UI.XRLabel();
            this.dtlOtherStat = new DevExpress.XtraReports.UI.DetailReportBand();
            this.dtlOtherStatDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow34 = new DevExpress.XtraReports.UI.XRTableRow();
            this.celStatColumnName = new DevExpress.XtraReports.UI.XRTableCell();
            this.celStatValue = new DevExpress.XtraReports.UI.XRTableCell();
            this.dtlOtherStatHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblOtherStat = new DevExpress.XtraReports.UI.XRLabel();
            this.dtlOtherStatFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.pnlBlankStat = new DevExpress.XtraReports.UI.XRPanel();
            this.dtlSQLText = new DevExpress.XtraReports.UI.DetailReportBand();
            this.dtlSQLTextAndPlanHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblImpactedSQLDetails_SQLText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblImpactedSQLDetails_SQLTextContent = new DevExpress.XtraReports.UI.XRRichText();
            this.dtlSQLTextAndPlanDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.dtlProjection = new DevExpress.XtraReports.UI.DetailReportBand();
            this.dtlProjectionDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.dtlProjectionHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.tblSQLProjectionPreExecution = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow21 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow25 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow26 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow27 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.tblSQLProjectionTotal = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.celProjectionTotal = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblSQLProjection = new DevExpress.XtraReports.UI.XRLabel();
            this.dtlSQLRecommendIndex = new DevExpress.XtraReports.UI.DetailReportBand();
            this.dtlSQLRecommendIndexDetail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrTable5 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.celSQLIndexName = new DevExpress.XtraReports.UI.XRTableCell();
            this.celSQLIndexTable = new DevExpress.XtraReports.UI.XRTableCell();
            this.celSQLIndexColumn = new DevExpress.XtraReports.UI.XRTableCell();
            this.celSQLIndexType = new DevExpress.XtraReports.UI.XRTableCell();
            this.dtlSQLRecommendIndexHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblSQLRecommnedIndex = new DevExpress.XtraReports.UI.XRLabel();
            this.dtlPlan = new DevExpress.XtraReports.UI.DetailReportBand();
            this.Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportHeader1 = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.lblNewPlanNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.lblOriPlanNotes = new DevExpress.XtraReports.UI.XRLabel();
            this.panNewPlan = new DevExpress.XtraReports.UI.XRPanel();
            this.lblNewPlanText = new DevExpress.XtraReports.UI.XRLabel();
            this.lblImpactedSQLDetails_RecommendedPlan = new DevExpress.XtraReports.UI.XRLabel();
            this.lblImpactedSQLDetails_OriginalPlan = new DevExpress.XtraReports.UI.XRLabel();
            this.panOrgPlan = new DevExpress.XtraReports.UI.XRPanel();
            this.lblOrgPlanText = new DevExpress.XtraReports.UI.XRLabel();
            this.dtlSQLSummary = new DevExpress.XtraReports.UI.DetailReportBand();
            this.dtlSQLSummaryDetails = new DevExpress.XtraReports.UI.DetailBand();
            this.dtlSQLSummaryHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow20 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblImpactedSQLDetails_SQLType = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_SQLTypeContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblImpactedSQLDetails_SQLTextPreview = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_SQLTextPreviewContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow23 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblImpactedSQLDetails_NumOfExec = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_NumOfExecContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow22 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblImpactedSQLDetails_NumOfRecommendedIndexes = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_NumOfRecommendedIndexesContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow19 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblImpactedSQLDetails_EstimatedChangesOnCost = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.pbImpactedSQLDetails_ChangesOnCost = new Quest.Tuning.Common.DevExpressReportProgressBar();
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTableRow18 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblImpactedSQLDetails_EstimatedChangesOnIO = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1 = new DevExpress.XtraReports.UI.XRLabel();
            this.pbImpactedSQLDetails_ChangesOnIO = new Quest.Tuning.Common.DevExpressReportProgressBar();
            this.xrTableRow17 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblImpactedSQLDetails_EstimatedChangesOnCPU = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1 = new DevExpress.XtraReports.UI.XRLabel();
            this.pbImpactedSQLDetails_ChangesOnCPU = new Quest.Tuning.Common.DevExpressReportProgressBar();
            this.xrTableRow24 = new DevExpress.XtraReports.UI.XRTableRow();
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent = new DevExpress.XtraReports.UI.XRTableCell();
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1 = new DevExpress.XtraReports.UI.XRLabel();
            this.pbImpactedSQLDetails_ChangesOnElapsedTime = new Quest.Tuning.Common.DevExpressReportProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressReportChart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblScriptText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpactedSQLDetails_SQLTextContent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSQLProjectionPreExecution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSQLProjectionTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // dtlSummary
            // 
            this.dtlSummary.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[]
            {
            this.lblWorkloadCriteriaSnapshot,
            this.lblWorkloadCriteriaDate,
            this.lblWrokloadCriteriaSource,
            this.xrLabel16,
            this.xrLabel15,
            this.xrLabel14,
            this.xrLabel3,
            this.xrPanel2,
            this.devExpressReportChart1,
            this.lblSQLWorkloadNameContent,
            this.lblTotalNumberOfSQLUsingRecommendedIndexesContent,
            this.lblNumberOfIndexRecommendedContent,
            this.lblLatestIndexAdviseStartTimeContent,
            this.lblDurationSinceLastBestSoFarContent,
            this.lblCumulatedSearchTimeContent,
            this.lblTotalNumberOfSQLUsingRecommendedIndexes,
            this.lblNumberOfIndexRecommended,
            this.lblIndexConfigurationSummary,
            this.lblDurationSinceLastBestSoFar,
            this.lblLatestIndexAdviseStartTime,
            this.lblCumulatedSearchTime,
            this.lblIndexAdviseTime,
            this.lblWorkloadName
            });
            resources.ApplyResources(this.dtlSummary, "dtlSummary");
            this.dtlSummary.Name = "dtlSummary";
            this.dtlSummary.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.dtlSummary.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.dtlSummary_BeforePrint);
            this.dtlSummary.AfterPrint += new System.EventHandler(this.dtlSummary_AfterPrint);
            // 
            // lblWorkloadCriteriaSnapshot
            // 
            resources.ApplyResources(this.lblWorkloadCriteriaSnapshot, "lblWorkloadCriteriaSnapshot");
            this.lblWorkloadCriteriaSnapshot.Name = "lblWorkloadCriteriaSnapshot";
            this.lblWorkloadCriteriaSnapshot.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorkloadCriteriaSnapshot.StylePriority.UseFont = false;
            this.lblWorkloadCriteriaSnapshot.StylePriority.UseForeColor = false;
            this.lblWorkloadCriteriaSnapshot.StylePriority.UseTextAlignment = false;
            // 
            // lblWorkloadCriteriaDate
            // 
            resources.ApplyResources(this.lblWorkloadCriteriaDate, "lblWorkloadCriteriaDate");
            this.lblWorkloadCriteriaDate.Name = "lblWorkloadCriteriaDate";
            this.lblWorkloadCriteriaDate.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorkloadCriteriaDate.StylePriority.UseFont = false;
            this.lblWorkloadCriteriaDate.StylePriority.UseForeColor = false;
            this.lblWorkloadCriteriaDate.StylePriority.UseTextAlignment = false;
            // 
            // lblWrokloadCriteriaSource
            // 
            this.lblWrokloadCriteriaSource.Borders = DevExpress.XtraPrinting.BorderSide.None;
            resources.ApplyResources(this.lblWrokloadCriteriaSource, "lblWrokloadCriteriaSource");
            this.lblWrokloadCriteriaSource.Name = "lblWrokloadCriteriaSource";
            this.lblWrokloadCriteriaSource.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWrokloadCriteriaSource.StylePriority.UseBorders = false;
            this.lblWrokloadCriteriaSource.StylePriority.UseFont = false;
            this.lblWrokloadCriteriaSource.StylePriority.UseForeColor = false;
            this.lblWrokloadCriteriaSource.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel16
            // 
            resources.ApplyResources(this.xrLabel16, "xrLabel16");
            this.xrLabel16.Name = "xrLabel16";
            this.xrLabel16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel16.StylePriority.UseFont = false;
            this.xrLabel16.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel15
            // 
            resources.ApplyResources(this.xrLabel15, "xrLabel15");
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel15.StylePriority.UseFont = false;
            this.xrLabel15.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel14
            // 
            resources.ApplyResources(this.xrLabel14, "xrLabel14");
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel14.StylePriority.UseFont = false;
            this.xrLabel14.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel3
            // 
            resources.ApplyResources(this.xrLabel3, "xrLabel3");
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel2
            // 
            this.xrPanel2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblImprovementFoundSoFar,
            this.lblImprovementFoundSoFarContent});
            resources.ApplyResources(this.xrPanel2, "xrPanel2");
            this.xrPanel2.Name = "xrPanel2";
            // 
            // lblImprovementFoundSoFar
            // 
            resources.ApplyResources(this.lblImprovementFoundSoFar, "lblImprovementFoundSoFar");
            this.lblImprovementFoundSoFar.KeepTogether = true;
            this.lblImprovementFoundSoFar.Name = "lblImprovementFoundSoFar";
            this.lblImprovementFoundSoFar.Padding = new DevExpress.XtraPrinting.PaddingInfo(1, 0, 0, 0, 100F);
            this.lblImprovementFoundSoFar.StylePriority.UseFont = false;
            this.lblImprovementFoundSoFar.StylePriority.UsePadding = false;
            this.lblImprovementFoundSoFar.StylePriority.UseTextAlignment = false;
            // 
            // lblImprovementFoundSoFarContent
            // 
            resources.ApplyResources(this.lblImprovementFoundSoFarContent, "lblImprovementFoundSoFarContent");
            this.lblImprovementFoundSoFarContent.KeepTogether = true;
            this.lblImprovementFoundSoFarContent.Name = "lblImprovementFoundSoFarContent";
            this.lblImprovementFoundSoFarContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.lblImprovementFoundSoFarContent.StylePriority.UseBackColor = false;
            this.lblImprovementFoundSoFarContent.StylePriority.UseFont = false;
            this.lblImprovementFoundSoFarContent.StylePriority.UseForeColor = false;
            this.lblImprovementFoundSoFarContent.StylePriority.UsePadding = false;
            this.lblImprovementFoundSoFarContent.StylePriority.UseTextAlignment = false;
            // 
            // devExpressReportChart1
            // 
            this.devExpressReportChart1.AppearanceNameSerializable = "In A Fog";
            resources.ApplyResources(this.devExpressReportChart1, "devExpressReportChart1");
            this.devExpressReportChart1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Label.TextPattern = "{V:N0}";
            xyDiagram1.AxisY.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.AxisY.Title.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            xyDiagram1.AxisY.Title.Text = resources.GetString("resource.Text");
            xyDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.VisualRange.Auto = false;
            xyDiagram1.AxisY.VisualRange.AutoSideMargins = false;
            xyDiagram1.AxisY.VisualRange.MaxValueSerializable = "100";
            xyDiagram1.AxisY.VisualRange.MinValueSerializable = "0";
            xyDiagram1.AxisY.VisualRange.SideMarginsValue = 0D;
            xyDiagram1.AxisY.WholeRange.Auto = false;
            xyDiagram1.AxisY.WholeRange.AutoSideMargins = false;
            xyDiagram1.AxisY.WholeRange.MaxValueSerializable = "100";
            xyDiagram1.AxisY.WholeRange.MinValueSerializable = "0";
            xyDiagram1.AxisY.WholeRange.SideMarginsValue = 0D;
            xyDiagram1.DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisXZooming = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisYScrolling = DevExpress.Utils.DefaultBoolean.False;
            xyDiagram1.DefaultPane.EnableAxisYZooming = DevExpress.Utils.DefaultBoolean.False;
            this.devExpressReportChart1.Diagram = xyDiagram1;
            this.devExpressReportChart1.EmptyChartText.Text = resources.GetString("devExpressReportChart1.EmptyChartText.Text");
            this.devExpressReportChart1.Legend.Name = "Default Legend";
            this.devExpressReportChart1.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.devExpressReportChart1.Name = "devExpressReportChart1";
            this.devExpressReportChart1.OriginalColor = null;
            this.devExpressReportChart1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.devExpressReportChart1_BeforePrint);
            // 
            // series1
            // 
            sideBySideBarSeriesLabel1.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            sideBySideBarSeriesLabel1.ShowForZeroValues = true;
            sideBySideBarSeriesLabel1.TextPattern = "{V:N2}";
            series1.Label = sideBySideBarSeriesLabel1;
            resources.ApplyResources(series1, "series1");
            series1.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint1});
            sideBySideBarSeriesView1.BarWidth = 0.4D;
            sideBySideBarSeriesView1.Color = System.Drawing.Color.LightGreen;
            sideBySideBarSeriesView1.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series1.View = sideBySideBarSeriesView1;
            // 
            // series2
            // 
            sideBySideBarSeriesLabel2.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            sideBySideBarSeriesLabel2.ShowForZeroValues = true;
            sideBySideBarSeriesLabel2.TextPattern = "{V:N2}";
            series2.Label = sideBySideBarSeriesLabel2;
            resources.ApplyResources(series2, "series2");
            series2.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint2});
            sideBySideBarSeriesView2.BarWidth = 0.4D;
            sideBySideBarSeriesView2.Color = System.Drawing.Color.LightGreen;
            sideBySideBarSeriesView2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series2.View = sideBySideBarSeriesView2;
            // 
            // series3
            // 
            sideBySideBarSeriesLabel3.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            sideBySideBarSeriesLabel3.ShowForZeroValues = true;
            sideBySideBarSeriesLabel3.TextPattern = "{V:N2}";
            series3.Label = sideBySideBarSeriesLabel3;
            resources.ApplyResources(series3, "series3");
            series3.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint3});
            sideBySideBarSeriesView3.BarWidth = 0.4D;
            sideBySideBarSeriesView3.Color = System.Drawing.Color.LightGreen;
            sideBySideBarSeriesView3.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series3.View = sideBySideBarSeriesView3;
            // 
            // series4
            // 
            sideBySideBarSeriesLabel4.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            sideBySideBarSeriesLabel4.ShowForZeroValues = true;
            sideBySideBarSeriesLabel4.TextPattern = "{V:N2}";
            series4.Label = sideBySideBarSeriesLabel4;
            resources.ApplyResources(series4, "series4");
            series4.Points.AddRange(new DevExpress.XtraCharts.SeriesPoint[] {
            seriesPoint4});
            sideBySideBarSeriesView4.BarWidth = 0.4D;
            sideBySideBarSeriesView4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            sideBySideBarSeriesView4.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            series4.View = sideBySideBarSeriesView4;
            this.devExpressReportChart1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3,
        series4};
            sideBySideBarSeriesLabel5.ShowForZeroValues = true;
            this.devExpressReportChart1.SeriesTemplate.Label = sideBySideBarSeriesLabel5;
            this.devExpressReportChart1.SideBySideEqualBarWidth = false;
            resources.ApplyResources(chartTitle1, "chartTitle1");
            this.devExpressReportChart1.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle1});
            this.devExpressReportChart1.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(this.devExpressReportChart1_CustomDrawSeriesPoint);
            this.devExpressReportChart1.CustomDrawAxisLabel += new DevExpress.XtraCharts.CustomDrawAxisLabelEventHandler(this.devExpressReportChart1_CustomDrawAxisLabel);
            // 
            // lblSQLWorkloadNameContent
            // 
            resources.ApplyResources(this.lblSQLWorkloadNameContent, "lblSQLWorkloadNameContent");
            this.lblSQLWorkloadNameContent.Name = "lblSQLWorkloadNameContent";
            this.lblSQLWorkloadNameContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLWorkloadNameContent.StylePriority.UseBackColor = false;
            this.lblSQLWorkloadNameContent.StylePriority.UseFont = false;
            this.lblSQLWorkloadNameContent.StylePriority.UseForeColor = false;
            this.lblSQLWorkloadNameContent.StylePriority.UseTextAlignment = false;
            // 
            // lblTotalNumberOfSQLUsingRecommendedIndexesContent
            // 
            resources.ApplyResources(this.lblTotalNumberOfSQLUsingRecommendedIndexesContent, "lblTotalNumberOfSQLUsingRecommendedIndexesContent");
            this.lblTotalNumberOfSQLUsingRecommendedIndexesContent.Name = "lblTotalNumberOfSQLUsingRecommendedIndexesContent";
            this.lblTotalNumberOfSQLUsingRecommendedIndexesContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotalNumberOfSQLUsingRecommendedIndexesContent.StylePriority.UseBackColor = false;
            this.lblTotalNumberOfSQLUsingRecommendedIndexesContent.StylePriority.UseFont = false;
            this.lblTotalNumberOfSQLUsingRecommendedIndexesContent.StylePriority.UseForeColor = false;
            this.lblTotalNumberOfSQLUsingRecommendedIndexesContent.StylePriority.UseTextAlignment = false;
            // 
            // lblNumberOfIndexRecommendedContent
            // 
            resources.ApplyResources(this.lblNumberOfIndexRecommendedContent, "lblNumberOfIndexRecommendedContent");
            this.lblNumberOfIndexRecommendedContent.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblNumberOfIndexRecommendedContent.Name = "lblNumberOfIndexRecommendedContent";
            this.lblNumberOfIndexRecommendedContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNumberOfIndexRecommendedContent.StylePriority.UseBackColor = false;
            this.lblNumberOfIndexRecommendedContent.StylePriority.UseBorders = false;
            this.lblNumberOfIndexRecommendedContent.StylePriority.UseFont = false;
            this.lblNumberOfIndexRecommendedContent.StylePriority.UseForeColor = false;
            this.lblNumberOfIndexRecommendedContent.StylePriority.UseTextAlignment = false;
            // 
            // lblLatestIndexAdviseStartTimeContent
            // 
            resources.ApplyResources(this.lblLatestIndexAdviseStartTimeContent, "lblLatestIndexAdviseStartTimeContent");
            this.lblLatestIndexAdviseStartTimeContent.Name = "lblLatestIndexAdviseStartTimeContent";
            this.lblLatestIndexAdviseStartTimeContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLatestIndexAdviseStartTimeContent.StylePriority.UseBackColor = false;
            this.lblLatestIndexAdviseStartTimeContent.StylePriority.UseFont = false;
            this.lblLatestIndexAdviseStartTimeContent.StylePriority.UseForeColor = false;
            this.lblLatestIndexAdviseStartTimeContent.StylePriority.UseTextAlignment = false;
            // 
            // lblDurationSinceLastBestSoFarContent
            // 
            resources.ApplyResources(this.lblDurationSinceLastBestSoFarContent, "lblDurationSinceLastBestSoFarContent");
            this.lblDurationSinceLastBestSoFarContent.Name = "lblDurationSinceLastBestSoFarContent";
            this.lblDurationSinceLastBestSoFarContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDurationSinceLastBestSoFarContent.StylePriority.UseBackColor = false;
            this.lblDurationSinceLastBestSoFarContent.StylePriority.UseFont = false;
            this.lblDurationSinceLastBestSoFarContent.StylePriority.UseForeColor = false;
            this.lblDurationSinceLastBestSoFarContent.StylePriority.UseTextAlignment = false;
            // 
            // lblCumulatedSearchTimeContent
            // 
            resources.ApplyResources(this.lblCumulatedSearchTimeContent, "lblCumulatedSearchTimeContent");
            this.lblCumulatedSearchTimeContent.Name = "lblCumulatedSearchTimeContent";
            this.lblCumulatedSearchTimeContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCumulatedSearchTimeContent.StylePriority.UseBackColor = false;
            this.lblCumulatedSearchTimeContent.StylePriority.UseFont = false;
            this.lblCumulatedSearchTimeContent.StylePriority.UseForeColor = false;
            this.lblCumulatedSearchTimeContent.StylePriority.UseTextAlignment = false;
            // 
            // lblTotalNumberOfSQLUsingRecommendedIndexes
            // 
            resources.ApplyResources(this.lblTotalNumberOfSQLUsingRecommendedIndexes, "lblTotalNumberOfSQLUsingRecommendedIndexes");
            this.lblTotalNumberOfSQLUsingRecommendedIndexes.Name = "lblTotalNumberOfSQLUsingRecommendedIndexes";
            this.lblTotalNumberOfSQLUsingRecommendedIndexes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblTotalNumberOfSQLUsingRecommendedIndexes.StylePriority.UseBackColor = false;
            this.lblTotalNumberOfSQLUsingRecommendedIndexes.StylePriority.UseFont = false;
            // 
            // lblNumberOfIndexRecommended
            // 
            resources.ApplyResources(this.lblNumberOfIndexRecommended, "lblNumberOfIndexRecommended");
            this.lblNumberOfIndexRecommended.Name = "lblNumberOfIndexRecommended";
            this.lblNumberOfIndexRecommended.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNumberOfIndexRecommended.StylePriority.UseBackColor = false;
            this.lblNumberOfIndexRecommended.StylePriority.UseFont = false;
            // 
            // lblIndexConfigurationSummary
            // 
            resources.ApplyResources(this.lblIndexConfigurationSummary, "lblIndexConfigurationSummary");
            this.lblIndexConfigurationSummary.Name = "lblIndexConfigurationSummary";
            this.lblIndexConfigurationSummary.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblIndexConfigurationSummary.StylePriority.UseBackColor = false;
            this.lblIndexConfigurationSummary.StylePriority.UseFont = false;
            // 
            // lblDurationSinceLastBestSoFar
            // 
            resources.ApplyResources(this.lblDurationSinceLastBestSoFar, "lblDurationSinceLastBestSoFar");
            this.lblDurationSinceLastBestSoFar.Name = "lblDurationSinceLastBestSoFar";
            this.lblDurationSinceLastBestSoFar.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDurationSinceLastBestSoFar.StylePriority.UseBackColor = false;
            this.lblDurationSinceLastBestSoFar.StylePriority.UseFont = false;
            // 
            // lblLatestIndexAdviseStartTime
            // 
            resources.ApplyResources(this.lblLatestIndexAdviseStartTime, "lblLatestIndexAdviseStartTime");
            this.lblLatestIndexAdviseStartTime.Name = "lblLatestIndexAdviseStartTime";
            this.lblLatestIndexAdviseStartTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblLatestIndexAdviseStartTime.StylePriority.UseBackColor = false;
            this.lblLatestIndexAdviseStartTime.StylePriority.UseFont = false;
            // 
            // lblCumulatedSearchTime
            // 
            resources.ApplyResources(this.lblCumulatedSearchTime, "lblCumulatedSearchTime");
            this.lblCumulatedSearchTime.Name = "lblCumulatedSearchTime";
            this.lblCumulatedSearchTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblCumulatedSearchTime.StylePriority.UseBackColor = false;
            this.lblCumulatedSearchTime.StylePriority.UseFont = false;
            // 
            // lblIndexAdviseTime
            // 
            resources.ApplyResources(this.lblIndexAdviseTime, "lblIndexAdviseTime");
            this.lblIndexAdviseTime.Name = "lblIndexAdviseTime";
            this.lblIndexAdviseTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblIndexAdviseTime.StylePriority.UseBackColor = false;
            this.lblIndexAdviseTime.StylePriority.UseFont = false;
            // 
            // lblWorkloadName
            // 
            resources.ApplyResources(this.lblWorkloadName, "lblWorkloadName");
            this.lblWorkloadName.Name = "lblWorkloadName";
            this.lblWorkloadName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorkloadName.StylePriority.UseBackColor = false;
            this.lblWorkloadName.StylePriority.UseFont = false;
            // 
            // TopMarginBand
            // 
            resources.ApplyResources(this.TopMarginBand, "TopMarginBand");
            this.TopMarginBand.Name = "TopMarginBand";
            this.TopMarginBand.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // BottomMarginBand
            // 
            resources.ApplyResources(this.BottomMarginBand, "BottomMarginBand");
            this.BottomMarginBand.Name = "BottomMarginBand";
            this.BottomMarginBand.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSQLOptimizer,
            this.lblForOracle,
            this.lblDateValue,
            this.lblReportTitle,
            this.picSQLOptimizer});
            resources.ApplyResources(this.ReportHeader, "ReportHeader");
            this.ReportHeader.Name = "ReportHeader";
            // 
            // lblSQLOptimizer
            // 
            resources.ApplyResources(this.lblSQLOptimizer, "lblSQLOptimizer");
            this.lblSQLOptimizer.Name = "lblSQLOptimizer";
            this.lblSQLOptimizer.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLOptimizer.StylePriority.UseTextAlignment = false;
            // 
            // lblForOracle
            // 
            resources.ApplyResources(this.lblForOracle, "lblForOracle");
            this.lblForOracle.Name = "lblForOracle";
            this.lblForOracle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // lblDateValue
            // 
            resources.ApplyResources(this.lblDateValue, "lblDateValue");
            this.lblDateValue.Name = "lblDateValue";
            this.lblDateValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblDateValue.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblDateValue_BeforePrint);
            // 
            // lblReportTitle
            // 
            resources.ApplyResources(this.lblReportTitle, "lblReportTitle");
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // picSQLOptimizer
            // 
            resources.ApplyResources(this.picSQLOptimizer, "picSQLOptimizer");
            this.picSQLOptimizer.Image = ((System.Drawing.Image)(resources.GetObject("picSQLOptimizer.Image")));
            this.picSQLOptimizer.Name = "picSQLOptimizer";
            this.picSQLOptimizer.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.picSQLOptimizer.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
            // 
            // xrControlStyle1
            // 
            this.xrControlStyle1.BackColor = System.Drawing.Color.Transparent;
            this.xrControlStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrControlStyle1.Name = "xrControlStyle1";
            // 
            // ghWorkloadSummary
            // 
            this.ghWorkloadSummary.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblSetName});
            resources.ApplyResources(this.ghWorkloadSummary, "ghWorkloadSummary");
            this.ghWorkloadSummary.Name = "ghWorkloadSummary";
            // 
            // lblSetName
            // 
            resources.ApplyResources(this.lblSetName, "lblSetName");
            this.lblSetName.Name = "lblSetName";
            this.lblSetName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSetName.StylePriority.UseBackColor = false;
            this.lblSetName.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblSetName_BeforePrint);
            // 
            // dtlRecommendedIndex
            // 
            this.dtlRecommendedIndex.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.dtlRecommendedIndexList,
            this.dtlRecommendedIndexHeader});
            resources.ApplyResources(this.dtlRecommendedIndex, "dtlRecommendedIndex");
            this.dtlRecommendedIndex.Level = 3;
            this.dtlRecommendedIndex.Name = "dtlRecommendedIndex";
            this.dtlRecommendedIndex.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            // 
            // dtlRecommendedIndexList
            // 
            this.dtlRecommendedIndexList.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblRecommendedIndexDetailsHeader,
            this.xrTable2});
            resources.ApplyResources(this.dtlRecommendedIndexList, "dtlRecommendedIndexList");
            this.dtlRecommendedIndexList.KeepTogetherWithDetailReports = true;
            this.dtlRecommendedIndexList.Name = "dtlRecommendedIndexList";
            this.dtlRecommendedIndexList.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.dtlRecommendedIndexList_BeforePrint);
            this.dtlRecommendedIndexList.AfterPrint += new System.EventHandler(this.dtlRecommendedIndexList_AfterPrint);
            // 
            // lblRecommendedIndexDetailsHeader
            // 
            resources.ApplyResources(this.lblRecommendedIndexDetailsHeader, "lblRecommendedIndexDetailsHeader");
            this.lblRecommendedIndexDetailsHeader.Name = "lblRecommendedIndexDetailsHeader";
            this.lblRecommendedIndexDetailsHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndexDetailsHeader.StylePriority.UseBackColor = false;
            this.lblRecommendedIndexDetailsHeader.StylePriority.UseFont = false;
            this.lblRecommendedIndexDetailsHeader.StylePriority.UseForeColor = false;
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTable2, "xrTable2");
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6,
            this.xrTableRow8,
            this.xrTableRow9,
            this.xrTableRow10});
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblRecommendedIndex_IndexName,
            this.lblRecommendedIndex_IndexNameContent});
            resources.ApplyResources(this.xrTableRow3, "xrTableRow3");
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblRecommendedIndex_IndexName
            // 
            resources.ApplyResources(this.lblRecommendedIndex_IndexName, "lblRecommendedIndex_IndexName");
            this.lblRecommendedIndex_IndexName.Name = "lblRecommendedIndex_IndexName";
            this.lblRecommendedIndex_IndexName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_IndexName.StylePriority.UseFont = false;
            // 
            // lblRecommendedIndex_IndexNameContent
            // 
            resources.ApplyResources(this.lblRecommendedIndex_IndexNameContent, "lblRecommendedIndex_IndexNameContent");
            this.lblRecommendedIndex_IndexNameContent.Name = "lblRecommendedIndex_IndexNameContent";
            this.lblRecommendedIndex_IndexNameContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_IndexNameContent.StylePriority.UseFont = false;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblRecommendedIndex_TableName,
            this.lblRecommendedIndex_TableNameContent});
            resources.ApplyResources(this.xrTableRow4, "xrTableRow4");
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblRecommendedIndex_TableName
            // 
            resources.ApplyResources(this.lblRecommendedIndex_TableName, "lblRecommendedIndex_TableName");
            this.lblRecommendedIndex_TableName.Name = "lblRecommendedIndex_TableName";
            this.lblRecommendedIndex_TableName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_TableName.StylePriority.UseFont = false;
            this.lblRecommendedIndex_TableName.StylePriority.UseTextAlignment = false;
            // 
            // lblRecommendedIndex_TableNameContent
            // 
            resources.ApplyResources(this.lblRecommendedIndex_TableNameContent, "lblRecommendedIndex_TableNameContent");
            this.lblRecommendedIndex_TableNameContent.KeepTogether = true;
            this.lblRecommendedIndex_TableNameContent.Name = "lblRecommendedIndex_TableNameContent";
            this.lblRecommendedIndex_TableNameContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_TableNameContent.StylePriority.UseFont = false;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblRecommendedIndex_IndexColumns,
            this.lblRecommendedIndex_IndexColumnsContent});
            resources.ApplyResources(this.xrTableRow5, "xrTableRow5");
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblRecommendedIndex_IndexColumns
            // 
            resources.ApplyResources(this.lblRecommendedIndex_IndexColumns, "lblRecommendedIndex_IndexColumns");
            this.lblRecommendedIndex_IndexColumns.Name = "lblRecommendedIndex_IndexColumns";
            this.lblRecommendedIndex_IndexColumns.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_IndexColumns.StylePriority.UseFont = false;
            // 
            // lblRecommendedIndex_IndexColumnsContent
            // 
            resources.ApplyResources(this.lblRecommendedIndex_IndexColumnsContent, "lblRecommendedIndex_IndexColumnsContent");
            this.lblRecommendedIndex_IndexColumnsContent.Name = "lblRecommendedIndex_IndexColumnsContent";
            this.lblRecommendedIndex_IndexColumnsContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_IndexColumnsContent.StylePriority.UseFont = false;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblRecommendedIndex_NumberofSQLAffected,
            this.lblRecommendedIndex_NumberofSQLAffectedContent});
            resources.ApplyResources(this.xrTableRow6, "xrTableRow6");
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblRecommendedIndex_NumberofSQLAffected
            // 
            resources.ApplyResources(this.lblRecommendedIndex_NumberofSQLAffected, "lblRecommendedIndex_NumberofSQLAffected");
            this.lblRecommendedIndex_NumberofSQLAffected.Name = "lblRecommendedIndex_NumberofSQLAffected";
            this.lblRecommendedIndex_NumberofSQLAffected.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_NumberofSQLAffected.StylePriority.UseFont = false;
            // 
            // lblRecommendedIndex_NumberofSQLAffectedContent
            // 
            resources.ApplyResources(this.lblRecommendedIndex_NumberofSQLAffectedContent, "lblRecommendedIndex_NumberofSQLAffectedContent");
            this.lblRecommendedIndex_NumberofSQLAffectedContent.Name = "lblRecommendedIndex_NumberofSQLAffectedContent";
            this.lblRecommendedIndex_NumberofSQLAffectedContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_NumberofSQLAffectedContent.StylePriority.UseFont = false;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblRecommendedIndex_IndexSchema,
            this.lblRecommendedIndex_IndexSchemaContent});
            resources.ApplyResources(this.xrTableRow8, "xrTableRow8");
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblRecommendedIndex_IndexSchema
            // 
            resources.ApplyResources(this.lblRecommendedIndex_IndexSchema, "lblRecommendedIndex_IndexSchema");
            this.lblRecommendedIndex_IndexSchema.Name = "lblRecommendedIndex_IndexSchema";
            this.lblRecommendedIndex_IndexSchema.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_IndexSchema.StylePriority.UseFont = false;
            // 
            // lblRecommendedIndex_IndexSchemaContent
            // 
            resources.ApplyResources(this.lblRecommendedIndex_IndexSchemaContent, "lblRecommendedIndex_IndexSchemaContent");
            this.lblRecommendedIndex_IndexSchemaContent.Name = "lblRecommendedIndex_IndexSchemaContent";
            this.lblRecommendedIndex_IndexSchemaContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_IndexSchemaContent.StylePriority.UseFont = false;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblRecommendedIndex_IndexType,
            this.lblRecommendedIndex_IndexTypeContent});
            resources.ApplyResources(this.xrTableRow9, "xrTableRow9");
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblRecommendedIndex_IndexType
            // 
            resources.ApplyResources(this.lblRecommendedIndex_IndexType, "lblRecommendedIndex_IndexType");
            this.lblRecommendedIndex_IndexType.Name = "lblRecommendedIndex_IndexType";
            this.lblRecommendedIndex_IndexType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_IndexType.StylePriority.UseFont = false;
            // 
            // lblRecommendedIndex_IndexTypeContent
            // 
            resources.ApplyResources(this.lblRecommendedIndex_IndexTypeContent, "lblRecommendedIndex_IndexTypeContent");
            this.lblRecommendedIndex_IndexTypeContent.Name = "lblRecommendedIndex_IndexTypeContent";
            this.lblRecommendedIndex_IndexTypeContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_IndexTypeContent.StylePriority.UseFont = false;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblRecommendedIndex_DropScript,
            this.lblRecommendedIndex_DropScriptContent});
            resources.ApplyResources(this.xrTableRow10, "xrTableRow10");
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblRecommendedIndex_DropScript
            // 
            resources.ApplyResources(this.lblRecommendedIndex_DropScript, "lblRecommendedIndex_DropScript");
            this.lblRecommendedIndex_DropScript.Name = "lblRecommendedIndex_DropScript";
            this.lblRecommendedIndex_DropScript.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_DropScript.StylePriority.UseFont = false;
            // 
            // lblRecommendedIndex_DropScriptContent
            // 
            resources.ApplyResources(this.lblRecommendedIndex_DropScriptContent, "lblRecommendedIndex_DropScriptContent");
            this.lblRecommendedIndex_DropScriptContent.Name = "lblRecommendedIndex_DropScriptContent";
            this.lblRecommendedIndex_DropScriptContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndex_DropScriptContent.StylePriority.UseFont = false;
            // 
            // dtlRecommendedIndexHeader
            // 
            this.dtlRecommendedIndexHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblRecommenedIndexes});
            resources.ApplyResources(this.dtlRecommendedIndexHeader, "dtlRecommendedIndexHeader");
            this.dtlRecommendedIndexHeader.Name = "dtlRecommendedIndexHeader";
            // 
            // lblRecommenedIndexes
            // 
            resources.ApplyResources(this.lblRecommenedIndexes, "lblRecommenedIndexes");
            this.lblRecommenedIndexes.KeepTogether = true;
            this.lblRecommenedIndexes.Name = "lblRecommenedIndexes";
            this.lblRecommenedIndexes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommenedIndexes.StylePriority.UseBackColor = false;
            this.lblRecommenedIndexes.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblRecommenedIndexes_BeforePrint);
            this.lblRecommenedIndexes.AfterPrint += new System.EventHandler(this.lblRecommenedIndexes_AfterPrint);
            // 
            // dtlWorkloadInformation
            // 
            this.dtlWorkloadInformation.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.dtlWorkloadInformationDetails,
            this.dtlWorkloadInformationHeader});
            resources.ApplyResources(this.dtlWorkloadInformation, "dtlWorkloadInformation");
            this.dtlWorkloadInformation.Level = 2;
            this.dtlWorkloadInformation.Name = "dtlWorkloadInformation";
            this.dtlWorkloadInformation.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            // 
            // dtlWorkloadInformationDetails
            // 
            this.dtlWorkloadInformationDetails.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel10,
            this.xrLabel9,
            this.xrLabel8,
            this.xrLabel13,
            this.xrLabel12,
            this.xrLabel11,
            this.xrLabel4,
            this.xrLabel2,
            this.xrLabel1,
            this.xrLabel7,
            this.xrLabel6,
            this.xrLabel5});
            resources.ApplyResources(this.dtlWorkloadInformationDetails, "dtlWorkloadInformationDetails");
            this.dtlWorkloadInformationDetails.Name = "dtlWorkloadInformationDetails";
            // 
            // xrLabel10
            // 
            this.xrLabel10.AutoWidth = true;
            resources.ApplyResources(this.xrLabel10, "xrLabel10");
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.StylePriority.UseBackColor = false;
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.StylePriority.UseForeColor = false;
            // 
            // xrLabel9
            // 
            this.xrLabel9.AutoWidth = true;
            resources.ApplyResources(this.xrLabel9, "xrLabel9");
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel9.StylePriority.UseBackColor = false;
            this.xrLabel9.StylePriority.UseFont = false;
            this.xrLabel9.StylePriority.UseForeColor = false;
            // 
            // xrLabel8
            // 
            this.xrLabel8.AutoWidth = true;
            resources.ApplyResources(this.xrLabel8, "xrLabel8");
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.StylePriority.UseBackColor = false;
            this.xrLabel8.StylePriority.UseFont = false;
            // 
            // xrLabel13
            // 
            this.xrLabel13.AutoWidth = true;
            resources.ApplyResources(this.xrLabel13, "xrLabel13");
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel13.StylePriority.UseBackColor = false;
            this.xrLabel13.StylePriority.UseFont = false;
            this.xrLabel13.StylePriority.UseForeColor = false;
            // 
            // xrLabel12
            // 
            this.xrLabel12.AutoWidth = true;
            resources.ApplyResources(this.xrLabel12, "xrLabel12");
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.StylePriority.UseBackColor = false;
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.StylePriority.UseForeColor = false;
            // 
            // xrLabel11
            // 
            this.xrLabel11.AutoWidth = true;
            resources.ApplyResources(this.xrLabel11, "xrLabel11");
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.StylePriority.UseBackColor = false;
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.StylePriority.UseForeColor = false;
            // 
            // xrLabel4
            // 
            this.xrLabel4.AutoWidth = true;
            resources.ApplyResources(this.xrLabel4, "xrLabel4");
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.StylePriority.UseBackColor = false;
            this.xrLabel4.StylePriority.UseFont = false;
            // 
            // xrLabel2
            // 
            this.xrLabel2.AutoWidth = true;
            resources.ApplyResources(this.xrLabel2, "xrLabel2");
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.StylePriority.UseBackColor = false;
            this.xrLabel2.StylePriority.UseFont = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.AutoWidth = true;
            resources.ApplyResources(this.xrLabel1, "xrLabel1");
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.StylePriority.UseBackColor = false;
            this.xrLabel1.StylePriority.UseFont = false;
            // 
            // xrLabel7
            // 
            this.xrLabel7.AutoWidth = true;
            resources.ApplyResources(this.xrLabel7, "xrLabel7");
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.StylePriority.UseBackColor = false;
            this.xrLabel7.StylePriority.UseFont = false;
            // 
            // xrLabel6
            // 
            this.xrLabel6.AutoWidth = true;
            resources.ApplyResources(this.xrLabel6, "xrLabel6");
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.StylePriority.UseBackColor = false;
            this.xrLabel6.StylePriority.UseFont = false;
            // 
            // xrLabel5
            // 
            this.xrLabel5.AutoWidth = true;
            resources.ApplyResources(this.xrLabel5, "xrLabel5");
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.StylePriority.UseBackColor = false;
            this.xrLabel5.StylePriority.UseFont = false;
            // 
            // dtlWorkloadInformationHeader
            // 
            this.dtlWorkloadInformationHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblWorkloadInfoHeader});
            resources.ApplyResources(this.dtlWorkloadInformationHeader, "dtlWorkloadInformationHeader");
            this.dtlWorkloadInformationHeader.Name = "dtlWorkloadInformationHeader";
            // 
            // lblWorkloadInfoHeader
            // 
            resources.ApplyResources(this.lblWorkloadInfoHeader, "lblWorkloadInfoHeader");
            this.lblWorkloadInfoHeader.Name = "lblWorkloadInfoHeader";
            this.lblWorkloadInfoHeader.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblWorkloadInfoHeader.StylePriority.UseBackColor = false;
            // 
            // dtlRecommendedIndexScript
            // 
            this.dtlRecommendedIndexScript.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.dtlRecommendedIndexScriptDetails,
            this.dtlRecommendedIndexScriptsHeader});
            resources.ApplyResources(this.dtlRecommendedIndexScript, "dtlRecommendedIndexScript");
            this.dtlRecommendedIndexScript.Level = 1;
            this.dtlRecommendedIndexScript.Name = "dtlRecommendedIndexScript";
            this.dtlRecommendedIndexScript.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            this.dtlRecommendedIndexScript.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.dtlRecommendedIndexScript_BeforePrint);
            // 
            // dtlRecommendedIndexScriptDetails
            // 
            this.dtlRecommendedIndexScriptDetails.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblScriptText});
            resources.ApplyResources(this.dtlRecommendedIndexScriptDetails, "dtlRecommendedIndexScriptDetails");
            this.dtlRecommendedIndexScriptDetails.Name = "dtlRecommendedIndexScriptDetails";
            // 
            // lblScriptText
            // 
            this.lblScriptText.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            resources.ApplyResources(this.lblScriptText, "lblScriptText");
            this.lblScriptText.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblScriptText.Name = "lblScriptText";
            this.lblScriptText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblScriptText.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.lblScriptText.SerializableRtfString = resources.GetString("lblScriptText.SerializableRtfString");
            this.lblScriptText.StylePriority.UseFont = false;
            // 
            // dtlRecommendedIndexScriptsHeader
            // 
            this.dtlRecommendedIndexScriptsHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblRecommendedIndexScripts});
            resources.ApplyResources(this.dtlRecommendedIndexScriptsHeader, "dtlRecommendedIndexScriptsHeader");
            this.dtlRecommendedIndexScriptsHeader.Name = "dtlRecommendedIndexScriptsHeader";
            // 
            // lblRecommendedIndexScripts
            // 
            resources.ApplyResources(this.lblRecommendedIndexScripts, "lblRecommendedIndexScripts");
            this.lblRecommendedIndexScripts.Name = "lblRecommendedIndexScripts";
            this.lblRecommendedIndexScripts.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblRecommendedIndexScripts.StylePriority.UseBackColor = false;
            // 
            // formattingRule1
            // 
            this.formattingRule1.Name = "formattingRule1";
            // 
            // dtlImpactSQL
            // 
            this.dtlImpactSQL.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.lblImpactedSQLDetails_ImpactSQLDetails,
            this.dtlImpactSQLHeader,
            this.dtlOtherStat,
            this.dtlSQLText,
            this.dtlProjection,
            this.dtlSQLRecommendIndex,
            this.dtlPlan,
            this.dtlSQLSummary});
            resources.ApplyResources(this.dtlImpactSQL, "dtlImpactSQL");
            this.dtlImpactSQL.Level = 0;
            this.dtlImpactSQL.Name = "dtlImpactSQL";
            this.dtlImpactSQL.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            // 
            // lblImpactedSQLDetails_ImpactSQLDetails
            // 
            this.lblImpactedSQLDetails_ImpactSQLDetails.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblImpactedSQLDetails_Header});
            resources.ApplyResources(this.lblImpactedSQLDetails_ImpactSQLDetails, "lblImpactedSQLDetails_ImpactSQLDetails");
            this.lblImpactedSQLDetails_ImpactSQLDetails.Name = "lblImpactedSQLDetails_ImpactSQLDetails";
            this.lblImpactedSQLDetails_ImpactSQLDetails.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblImpactedSQLDetails_ImpactSQLDetails_BeforePrint);
            this.lblImpactedSQLDetails_ImpactSQLDetails.AfterPrint += new System.EventHandler(this.lblImpactedSQLDetails_ImpactSQLDetails_AfterPrint);
            // 
            // lblImpactedSQLDetails_Header
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_Header, "lblImpactedSQLDetails_Header");
            this.lblImpactedSQLDetails_Header.KeepTogether = true;
            this.lblImpactedSQLDetails_Header.Name = "lblImpactedSQLDetails_Header";
            this.lblImpactedSQLDetails_Header.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_Header.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_Header.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_Header.StylePriority.UseForeColor = false;
            // 
            // dtlImpactSQLHeader
            // 
            this.dtlImpactSQLHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblImpactedSQL_HeaderContent});
            resources.ApplyResources(this.dtlImpactSQLHeader, "dtlImpactSQLHeader");
            this.dtlImpactSQLHeader.Name = "dtlImpactSQLHeader";
            // 
            // lblImpactedSQL_HeaderContent
            // 
            resources.ApplyResources(this.lblImpactedSQL_HeaderContent, "lblImpactedSQL_HeaderContent");
            this.lblImpactedSQL_HeaderContent.Name = "lblImpactedSQL_HeaderContent";
            this.lblImpactedSQL_HeaderContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQL_HeaderContent.StylePriority.UseBackColor = false;
            this.lblImpactedSQL_HeaderContent.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblImpactedSQL_HeaderContent_BeforePrint);
            this.lblImpactedSQL_HeaderContent.AfterPrint += new System.EventHandler(this.lblImpactedSQL_HeaderContent_AfterPrint);
            // 
            // dtlOtherStat
            // 
            this.dtlOtherStat.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.dtlOtherStatDetail,
            this.dtlOtherStatHeader,
            this.dtlOtherStatFooter});
            resources.ApplyResources(this.dtlOtherStat, "dtlOtherStat");
            this.dtlOtherStat.Level = 3;
            this.dtlOtherStat.Name = "dtlOtherStat";
            // 
            // dtlOtherStatDetail
            // 
            this.dtlOtherStatDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3});
            resources.ApplyResources(this.dtlOtherStatDetail, "dtlOtherStatDetail");
            this.dtlOtherStatDetail.Name = "dtlOtherStatDetail";
            this.dtlOtherStatDetail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.dtlOtherStatDetail_BeforePrint);
            // 
            // xrTable3
            // 
            resources.ApplyResources(this.xrTable3, "xrTable3");
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow34});
            // 
            // xrTableRow34
            // 
            this.xrTableRow34.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.celStatColumnName,
            this.celStatValue});
            resources.ApplyResources(this.xrTableRow34, "xrTableRow34");
            this.xrTableRow34.Name = "xrTableRow34";
            // 
            // celStatColumnName
            // 
            resources.ApplyResources(this.celStatColumnName, "celStatColumnName");
            this.celStatColumnName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.celStatColumnName.Name = "celStatColumnName";
            this.celStatColumnName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.celStatColumnName.StylePriority.UseBackColor = false;
            this.celStatColumnName.StylePriority.UseBorderColor = false;
            this.celStatColumnName.StylePriority.UseBorders = false;
            this.celStatColumnName.StylePriority.UseFont = false;
            this.celStatColumnName.StylePriority.UsePadding = false;
            // 
            // celStatValue
            // 
            resources.ApplyResources(this.celStatValue, "celStatValue");
            this.celStatValue.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.celStatValue.Name = "celStatValue";
            this.celStatValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.celStatValue.StylePriority.UseBorderColor = false;
            this.celStatValue.StylePriority.UseBorders = false;
            this.celStatValue.StylePriority.UseFont = false;
            this.celStatValue.StylePriority.UsePadding = false;
            // 
            // dtlOtherStatHeader
            // 
            this.dtlOtherStatHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblOtherStat});
            resources.ApplyResources(this.dtlOtherStatHeader, "dtlOtherStatHeader");
            this.dtlOtherStatHeader.Name = "dtlOtherStatHeader";
            // 
            // lblOtherStat
            // 
            resources.ApplyResources(this.lblOtherStat, "lblOtherStat");
            this.lblOtherStat.Name = "lblOtherStat";
            this.lblOtherStat.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOtherStat.StylePriority.UseFont = false;
            this.lblOtherStat.StylePriority.UseForeColor = false;
            // 
            // dtlOtherStatFooter
            // 
            this.dtlOtherStatFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.pnlBlankStat});
            resources.ApplyResources(this.dtlOtherStatFooter, "dtlOtherStatFooter");
            this.dtlOtherStatFooter.Name = "dtlOtherStatFooter";
            // 
            // pnlBlankStat
            // 
            resources.ApplyResources(this.pnlBlankStat, "pnlBlankStat");
            this.pnlBlankStat.Name = "pnlBlankStat";
            // 
            // dtlSQLText
            // 
            this.dtlSQLText.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.dtlSQLTextAndPlanHeader,
            this.dtlSQLTextAndPlanDetail});
            resources.ApplyResources(this.dtlSQLText, "dtlSQLText");
            this.dtlSQLText.Level = 4;
            this.dtlSQLText.Name = "dtlSQLText";
            // 
            // dtlSQLTextAndPlanHeader
            // 
            this.dtlSQLTextAndPlanHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblImpactedSQLDetails_SQLText,
            this.lblImpactedSQLDetails_SQLTextContent});
            resources.ApplyResources(this.dtlSQLTextAndPlanHeader, "dtlSQLTextAndPlanHeader");
            this.dtlSQLTextAndPlanHeader.KeepTogether = true;
            this.dtlSQLTextAndPlanHeader.Name = "dtlSQLTextAndPlanHeader";
            // 
            // lblImpactedSQLDetails_SQLText
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_SQLText, "lblImpactedSQLDetails_SQLText");
            this.lblImpactedSQLDetails_SQLText.KeepTogether = true;
            this.lblImpactedSQLDetails_SQLText.Name = "lblImpactedSQLDetails_SQLText";
            this.lblImpactedSQLDetails_SQLText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_SQLText.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_SQLText.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_SQLText.StylePriority.UseForeColor = false;
            // 
            // lblImpactedSQLDetails_SQLTextContent
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_SQLTextContent, "lblImpactedSQLDetails_SQLTextContent");
            this.lblImpactedSQLDetails_SQLTextContent.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblImpactedSQLDetails_SQLTextContent.Name = "lblImpactedSQLDetails_SQLTextContent";
            this.lblImpactedSQLDetails_SQLTextContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_SQLTextContent.ProcessNullValues = DevExpress.XtraReports.UI.ValueSuppressType.SuppressAndShrink;
            this.lblImpactedSQLDetails_SQLTextContent.SerializableRtfString = resources.GetString("lblImpactedSQLDetails_SQLTextContent.SerializableRtfString");
            this.lblImpactedSQLDetails_SQLTextContent.StylePriority.UseFont = false;
            // 
            // dtlSQLTextAndPlanDetail
            // 
            resources.ApplyResources(this.dtlSQLTextAndPlanDetail, "dtlSQLTextAndPlanDetail");
            this.dtlSQLTextAndPlanDetail.Name = "dtlSQLTextAndPlanDetail";
            // 
            // dtlProjection
            // 
            this.dtlProjection.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.dtlProjectionDetail,
            this.dtlProjectionHeader});
            resources.ApplyResources(this.dtlProjection, "dtlProjection");
            this.dtlProjection.Level = 2;
            this.dtlProjection.Name = "dtlProjection";
            // 
            // dtlProjectionDetail
            // 
            resources.ApplyResources(this.dtlProjectionDetail, "dtlProjectionDetail");
            this.dtlProjectionDetail.Name = "dtlProjectionDetail";
            // 
            // dtlProjectionHeader
            // 
            this.dtlProjectionHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblSQLProjectionPreExecution,
            this.tblSQLProjectionTotal,
            this.lblSQLProjection});
            resources.ApplyResources(this.dtlProjectionHeader, "dtlProjectionHeader");
            this.dtlProjectionHeader.Name = "dtlProjectionHeader";
            // 
            // tblSQLProjectionPreExecution
            // 
            this.tblSQLProjectionPreExecution.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            resources.ApplyResources(this.tblSQLProjectionPreExecution, "tblSQLProjectionPreExecution");
            this.tblSQLProjectionPreExecution.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.tblSQLProjectionPreExecution.Name = "tblSQLProjectionPreExecution";
            this.tblSQLProjectionPreExecution.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow21,
            this.xrTableRow25,
            this.xrTableRow26,
            this.xrTableRow27});
            this.tblSQLProjectionPreExecution.StylePriority.UseBorderColor = false;
            this.tblSQLProjectionPreExecution.StylePriority.UseBorders = false;
            // 
            // xrTableRow21
            // 
            this.xrTableRow21.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5});
            resources.ApplyResources(this.xrTableRow21, "xrTableRow21");
            this.xrTableRow21.Name = "xrTableRow21";
            // 
            // xrTableCell5
            // 
            resources.ApplyResources(this.xrTableCell5, "xrTableCell5");
            this.xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell5.Multiline = true;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell5.StylePriority.UseBackColor = false;
            this.xrTableCell5.StylePriority.UseBorderColor = false;
            this.xrTableCell5.StylePriority.UseBorders = false;
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UsePadding = false;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow25
            // 
            this.xrTableRow25.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7,
            this.xrTableCell11,
            this.xrTableCell12,
            this.xrTableCell13});
            resources.ApplyResources(this.xrTableRow25, "xrTableRow25");
            this.xrTableRow25.Name = "xrTableRow25";
            // 
            // xrTableCell7
            // 
            resources.ApplyResources(this.xrTableCell7, "xrTableCell7");
            this.xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell7.StylePriority.UseBackColor = false;
            this.xrTableCell7.StylePriority.UseBorderColor = false;
            this.xrTableCell7.StylePriority.UseBorders = false;
            this.xrTableCell7.StylePriority.UseBorderWidth = false;
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.StylePriority.UsePadding = false;
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell11
            // 
            resources.ApplyResources(this.xrTableCell11, "xrTableCell11");
            this.xrTableCell11.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell11.StylePriority.UseBackColor = false;
            this.xrTableCell11.StylePriority.UseBorderColor = false;
            this.xrTableCell11.StylePriority.UseBorders = false;
            this.xrTableCell11.StylePriority.UseBorderWidth = false;
            this.xrTableCell11.StylePriority.UseFont = false;
            this.xrTableCell11.StylePriority.UsePadding = false;
            this.xrTableCell11.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell12
            // 
            resources.ApplyResources(this.xrTableCell12, "xrTableCell12");
            this.xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell12.StylePriority.UseBackColor = false;
            this.xrTableCell12.StylePriority.UseBorderColor = false;
            this.xrTableCell12.StylePriority.UseBorders = false;
            this.xrTableCell12.StylePriority.UseFont = false;
            this.xrTableCell12.StylePriority.UsePadding = false;
            this.xrTableCell12.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell13
            // 
            resources.ApplyResources(this.xrTableCell13, "xrTableCell13");
            this.xrTableCell13.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell13.StylePriority.UseBackColor = false;
            this.xrTableCell13.StylePriority.UseBorderColor = false;
            this.xrTableCell13.StylePriority.UseBorders = false;
            this.xrTableCell13.StylePriority.UseFont = false;
            this.xrTableCell13.StylePriority.UsePadding = false;
            this.xrTableCell13.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow26
            // 
            this.xrTableRow26.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell14,
            this.xrTableCell15,
            this.xrTableCell16,
            this.xrTableCell17});
            resources.ApplyResources(this.xrTableRow26, "xrTableRow26");
            this.xrTableRow26.Name = "xrTableRow26";
            // 
            // xrTableCell14
            // 
            resources.ApplyResources(this.xrTableCell14, "xrTableCell14");
            this.xrTableCell14.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell14.StylePriority.UseBorderColor = false;
            this.xrTableCell14.StylePriority.UseBorders = false;
            this.xrTableCell14.StylePriority.UseFont = false;
            this.xrTableCell14.StylePriority.UsePadding = false;
            this.xrTableCell14.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell15
            // 
            resources.ApplyResources(this.xrTableCell15, "xrTableCell15");
            this.xrTableCell15.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell15.StylePriority.UseBorderColor = false;
            this.xrTableCell15.StylePriority.UseBorders = false;
            this.xrTableCell15.StylePriority.UseFont = false;
            this.xrTableCell15.StylePriority.UsePadding = false;
            this.xrTableCell15.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell16
            // 
            resources.ApplyResources(this.xrTableCell16, "xrTableCell16");
            this.xrTableCell16.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell16.StylePriority.UseBorderColor = false;
            this.xrTableCell16.StylePriority.UseBorders = false;
            this.xrTableCell16.StylePriority.UseFont = false;
            this.xrTableCell16.StylePriority.UsePadding = false;
            this.xrTableCell16.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell17
            // 
            resources.ApplyResources(this.xrTableCell17, "xrTableCell17");
            this.xrTableCell17.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell17.StylePriority.UseBorderColor = false;
            this.xrTableCell17.StylePriority.UseBorders = false;
            this.xrTableCell17.StylePriority.UseFont = false;
            this.xrTableCell17.StylePriority.UsePadding = false;
            this.xrTableCell17.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow27
            // 
            this.xrTableRow27.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell18,
            this.xrTableCell19,
            this.xrTableCell20,
            this.xrTableCell21});
            resources.ApplyResources(this.xrTableRow27, "xrTableRow27");
            this.xrTableRow27.Name = "xrTableRow27";
            // 
            // xrTableCell18
            // 
            resources.ApplyResources(this.xrTableCell18, "xrTableCell18");
            this.xrTableCell18.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell18.StylePriority.UseBorderColor = false;
            this.xrTableCell18.StylePriority.UseBorders = false;
            this.xrTableCell18.StylePriority.UseFont = false;
            this.xrTableCell18.StylePriority.UsePadding = false;
            this.xrTableCell18.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell19
            // 
            resources.ApplyResources(this.xrTableCell19, "xrTableCell19");
            this.xrTableCell19.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell19.StylePriority.UseBorderColor = false;
            this.xrTableCell19.StylePriority.UseBorders = false;
            this.xrTableCell19.StylePriority.UseFont = false;
            this.xrTableCell19.StylePriority.UsePadding = false;
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell20
            // 
            resources.ApplyResources(this.xrTableCell20, "xrTableCell20");
            this.xrTableCell20.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell20.StylePriority.UseBorderColor = false;
            this.xrTableCell20.StylePriority.UseBorders = false;
            this.xrTableCell20.StylePriority.UseFont = false;
            this.xrTableCell20.StylePriority.UsePadding = false;
            this.xrTableCell20.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell21
            // 
            resources.ApplyResources(this.xrTableCell21, "xrTableCell21");
            this.xrTableCell21.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell21.StylePriority.UseBorderColor = false;
            this.xrTableCell21.StylePriority.UseBorders = false;
            this.xrTableCell21.StylePriority.UseFont = false;
            this.xrTableCell21.StylePriority.UsePadding = false;
            this.xrTableCell21.StylePriority.UseTextAlignment = false;
            // 
            // tblSQLProjectionTotal
            // 
            this.tblSQLProjectionTotal.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            resources.ApplyResources(this.tblSQLProjectionTotal, "tblSQLProjectionTotal");
            this.tblSQLProjectionTotal.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.tblSQLProjectionTotal.Name = "tblSQLProjectionTotal";
            this.tblSQLProjectionTotal.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2,
            this.xrTableRow14,
            this.xrTableRow15,
            this.xrTableRow16});
            this.tblSQLProjectionTotal.StylePriority.UseBorderColor = false;
            this.tblSQLProjectionTotal.StylePriority.UseBorders = false;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.celProjectionTotal});
            resources.ApplyResources(this.xrTableRow2, "xrTableRow2");
            this.xrTableRow2.Name = "xrTableRow2";
            // 
            // celProjectionTotal
            // 
            resources.ApplyResources(this.celProjectionTotal, "celProjectionTotal");
            this.celProjectionTotal.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.celProjectionTotal.Multiline = true;
            this.celProjectionTotal.Name = "celProjectionTotal";
            this.celProjectionTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.celProjectionTotal.StylePriority.UseBackColor = false;
            this.celProjectionTotal.StylePriority.UseBorderColor = false;
            this.celProjectionTotal.StylePriority.UseBorders = false;
            this.celProjectionTotal.StylePriority.UseFont = false;
            this.celProjectionTotal.StylePriority.UsePadding = false;
            this.celProjectionTotal.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell8,
            this.xrTableCell9,
            this.xrTableCell10,
            this.xrTableCell26});
            resources.ApplyResources(this.xrTableRow14, "xrTableRow14");
            this.xrTableRow14.Name = "xrTableRow14";
            // 
            // xrTableCell8
            // 
            resources.ApplyResources(this.xrTableCell8, "xrTableCell8");
            this.xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell8.StylePriority.UseBackColor = false;
            this.xrTableCell8.StylePriority.UseBorderColor = false;
            this.xrTableCell8.StylePriority.UseBorders = false;
            this.xrTableCell8.StylePriority.UseBorderWidth = false;
            this.xrTableCell8.StylePriority.UseFont = false;
            this.xrTableCell8.StylePriority.UsePadding = false;
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell9
            // 
            resources.ApplyResources(this.xrTableCell9, "xrTableCell9");
            this.xrTableCell9.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell9.StylePriority.UseBackColor = false;
            this.xrTableCell9.StylePriority.UseBorderColor = false;
            this.xrTableCell9.StylePriority.UseBorders = false;
            this.xrTableCell9.StylePriority.UseBorderWidth = false;
            this.xrTableCell9.StylePriority.UseFont = false;
            this.xrTableCell9.StylePriority.UsePadding = false;
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell10
            // 
            resources.ApplyResources(this.xrTableCell10, "xrTableCell10");
            this.xrTableCell10.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell10.StylePriority.UseBackColor = false;
            this.xrTableCell10.StylePriority.UseBorderColor = false;
            this.xrTableCell10.StylePriority.UseBorders = false;
            this.xrTableCell10.StylePriority.UseFont = false;
            this.xrTableCell10.StylePriority.UsePadding = false;
            this.xrTableCell10.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell26
            // 
            resources.ApplyResources(this.xrTableCell26, "xrTableCell26");
            this.xrTableCell26.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell26.StylePriority.UseBackColor = false;
            this.xrTableCell26.StylePriority.UseBorderColor = false;
            this.xrTableCell26.StylePriority.UseBorders = false;
            this.xrTableCell26.StylePriority.UseFont = false;
            this.xrTableCell26.StylePriority.UsePadding = false;
            this.xrTableCell26.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell28,
            this.xrTableCell29,
            this.xrTableCell30,
            this.xrTableCell31});
            resources.ApplyResources(this.xrTableRow15, "xrTableRow15");
            this.xrTableRow15.Name = "xrTableRow15";
            // 
            // xrTableCell28
            // 
            resources.ApplyResources(this.xrTableCell28, "xrTableCell28");
            this.xrTableCell28.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell28.StylePriority.UseBorderColor = false;
            this.xrTableCell28.StylePriority.UseBorders = false;
            this.xrTableCell28.StylePriority.UseFont = false;
            this.xrTableCell28.StylePriority.UsePadding = false;
            this.xrTableCell28.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell29
            // 
            resources.ApplyResources(this.xrTableCell29, "xrTableCell29");
            this.xrTableCell29.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell29.StylePriority.UseBorderColor = false;
            this.xrTableCell29.StylePriority.UseBorders = false;
            this.xrTableCell29.StylePriority.UseFont = false;
            this.xrTableCell29.StylePriority.UsePadding = false;
            this.xrTableCell29.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell30
            // 
            resources.ApplyResources(this.xrTableCell30, "xrTableCell30");
            this.xrTableCell30.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell30.StylePriority.UseBorderColor = false;
            this.xrTableCell30.StylePriority.UseBorders = false;
            this.xrTableCell30.StylePriority.UseFont = false;
            this.xrTableCell30.StylePriority.UsePadding = false;
            this.xrTableCell30.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell31
            // 
            resources.ApplyResources(this.xrTableCell31, "xrTableCell31");
            this.xrTableCell31.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell31.StylePriority.UseBorderColor = false;
            this.xrTableCell31.StylePriority.UseBorders = false;
            this.xrTableCell31.StylePriority.UseFont = false;
            this.xrTableCell31.StylePriority.UsePadding = false;
            this.xrTableCell31.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell33,
            this.xrTableCell34,
            this.xrTableCell35,
            this.xrTableCell36});
            resources.ApplyResources(this.xrTableRow16, "xrTableRow16");
            this.xrTableRow16.Name = "xrTableRow16";
            // 
            // xrTableCell33
            // 
            resources.ApplyResources(this.xrTableCell33, "xrTableCell33");
            this.xrTableCell33.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell33.StylePriority.UseBorderColor = false;
            this.xrTableCell33.StylePriority.UseBorders = false;
            this.xrTableCell33.StylePriority.UseFont = false;
            this.xrTableCell33.StylePriority.UsePadding = false;
            this.xrTableCell33.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell34
            // 
            resources.ApplyResources(this.xrTableCell34, "xrTableCell34");
            this.xrTableCell34.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell34.StylePriority.UseBorderColor = false;
            this.xrTableCell34.StylePriority.UseBorders = false;
            this.xrTableCell34.StylePriority.UseFont = false;
            this.xrTableCell34.StylePriority.UsePadding = false;
            this.xrTableCell34.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell35
            // 
            resources.ApplyResources(this.xrTableCell35, "xrTableCell35");
            this.xrTableCell35.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell35.StylePriority.UseBorderColor = false;
            this.xrTableCell35.StylePriority.UseBorders = false;
            this.xrTableCell35.StylePriority.UseFont = false;
            this.xrTableCell35.StylePriority.UsePadding = false;
            this.xrTableCell35.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell36
            // 
            resources.ApplyResources(this.xrTableCell36, "xrTableCell36");
            this.xrTableCell36.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell36.Name = "xrTableCell36";
            this.xrTableCell36.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell36.StylePriority.UseBorderColor = false;
            this.xrTableCell36.StylePriority.UseBorders = false;
            this.xrTableCell36.StylePriority.UseFont = false;
            this.xrTableCell36.StylePriority.UsePadding = false;
            this.xrTableCell36.StylePriority.UseTextAlignment = false;
            // 
            // lblSQLProjection
            // 
            this.lblSQLProjection.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Top;
            resources.ApplyResources(this.lblSQLProjection, "lblSQLProjection");
            this.lblSQLProjection.Name = "lblSQLProjection";
            this.lblSQLProjection.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSQLProjection.StylePriority.UseBackColor = false;
            this.lblSQLProjection.StylePriority.UseFont = false;
            this.lblSQLProjection.StylePriority.UseForeColor = false;
            this.lblSQLProjection.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.lblSQLProjection_BeforePrint);
            // 
            // dtlSQLRecommendIndex
            // 
            this.dtlSQLRecommendIndex.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.dtlSQLRecommendIndexDetail,
            this.dtlSQLRecommendIndexHeader});
            resources.ApplyResources(this.dtlSQLRecommendIndex, "dtlSQLRecommendIndex");
            this.dtlSQLRecommendIndex.Level = 1;
            this.dtlSQLRecommendIndex.Name = "dtlSQLRecommendIndex";
            // 
            // dtlSQLRecommendIndexDetail
            // 
            this.dtlSQLRecommendIndexDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable5});
            resources.ApplyResources(this.dtlSQLRecommendIndexDetail, "dtlSQLRecommendIndexDetail");
            this.dtlSQLRecommendIndexDetail.Name = "dtlSQLRecommendIndexDetail";
            this.dtlSQLRecommendIndexDetail.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.dtlSQLRecommendIndexDetail_BeforePrint);
            // 
            // xrTable5
            // 
            resources.ApplyResources(this.xrTable5, "xrTable5");
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow12});
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.celSQLIndexName,
            this.celSQLIndexTable,
            this.celSQLIndexColumn,
            this.celSQLIndexType});
            resources.ApplyResources(this.xrTableRow12, "xrTableRow12");
            this.xrTableRow12.Name = "xrTableRow12";
            // 
            // celSQLIndexName
            // 
            resources.ApplyResources(this.celSQLIndexName, "celSQLIndexName");
            this.celSQLIndexName.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.celSQLIndexName.Name = "celSQLIndexName";
            this.celSQLIndexName.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.celSQLIndexName.StylePriority.UseBorderColor = false;
            this.celSQLIndexName.StylePriority.UseBorders = false;
            this.celSQLIndexName.StylePriority.UseFont = false;
            this.celSQLIndexName.StylePriority.UsePadding = false;
            this.celSQLIndexName.StylePriority.UseTextAlignment = false;
            // 
            // celSQLIndexTable
            // 
            resources.ApplyResources(this.celSQLIndexTable, "celSQLIndexTable");
            this.celSQLIndexTable.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.celSQLIndexTable.Name = "celSQLIndexTable";
            this.celSQLIndexTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.celSQLIndexTable.StylePriority.UseBorderColor = false;
            this.celSQLIndexTable.StylePriority.UseBorders = false;
            this.celSQLIndexTable.StylePriority.UseFont = false;
            this.celSQLIndexTable.StylePriority.UsePadding = false;
            this.celSQLIndexTable.StylePriority.UseTextAlignment = false;
            // 
            // celSQLIndexColumn
            // 
            resources.ApplyResources(this.celSQLIndexColumn, "celSQLIndexColumn");
            this.celSQLIndexColumn.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.celSQLIndexColumn.Name = "celSQLIndexColumn";
            this.celSQLIndexColumn.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.celSQLIndexColumn.StylePriority.UseBorderColor = false;
            this.celSQLIndexColumn.StylePriority.UseBorders = false;
            this.celSQLIndexColumn.StylePriority.UseFont = false;
            this.celSQLIndexColumn.StylePriority.UsePadding = false;
            this.celSQLIndexColumn.StylePriority.UseTextAlignment = false;
            // 
            // celSQLIndexType
            // 
            resources.ApplyResources(this.celSQLIndexType, "celSQLIndexType");
            this.celSQLIndexType.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.celSQLIndexType.Name = "celSQLIndexType";
            this.celSQLIndexType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.celSQLIndexType.StylePriority.UseBorderColor = false;
            this.celSQLIndexType.StylePriority.UseBorders = false;
            this.celSQLIndexType.StylePriority.UseFont = false;
            this.celSQLIndexType.StylePriority.UsePadding = false;
            this.celSQLIndexType.StylePriority.UseTextAlignment = false;
            // 
            // dtlSQLRecommendIndexHeader
            // 
            this.dtlSQLRecommendIndexHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable4,
            this.lblSQLRecommnedIndex});
            resources.ApplyResources(this.dtlSQLRecommendIndexHeader, "dtlSQLRecommendIndexHeader");
            this.dtlSQLRecommendIndexHeader.Name = "dtlSQLRecommendIndexHeader";
            // 
            // xrTable4
            // 
            resources.ApplyResources(this.xrTable4, "xrTable4");
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow11});
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2,
            this.xrTableCell3,
            this.xrTableCell4});
            resources.ApplyResources(this.xrTableRow11, "xrTableRow11");
            this.xrTableRow11.Name = "xrTableRow11";
            // 
            // xrTableCell1
            // 
            resources.ApplyResources(this.xrTableCell1, "xrTableCell1");
            this.xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell1.StylePriority.UseBackColor = false;
            this.xrTableCell1.StylePriority.UseBorderColor = false;
            this.xrTableCell1.StylePriority.UseBorders = false;
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UsePadding = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell2
            // 
            resources.ApplyResources(this.xrTableCell2, "xrTableCell2");
            this.xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell2.StylePriority.UseBackColor = false;
            this.xrTableCell2.StylePriority.UseBorderColor = false;
            this.xrTableCell2.StylePriority.UseBorders = false;
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UsePadding = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell3
            // 
            resources.ApplyResources(this.xrTableCell3, "xrTableCell3");
            this.xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell3.StylePriority.UseBackColor = false;
            this.xrTableCell3.StylePriority.UseBorderColor = false;
            this.xrTableCell3.StylePriority.UseBorders = false;
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UsePadding = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            // 
            // xrTableCell4
            // 
            resources.ApplyResources(this.xrTableCell4, "xrTableCell4");
            this.xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.xrTableCell4.StylePriority.UseBackColor = false;
            this.xrTableCell4.StylePriority.UseBorderColor = false;
            this.xrTableCell4.StylePriority.UseBorders = false;
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UsePadding = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            // 
            // lblSQLRecommnedIndex
            // 
            resources.ApplyResources(this.lblSQLRecommnedIndex, "lblSQLRecommnedIndex");
            this.lblSQLRecommnedIndex.Name = "lblSQLRecommnedIndex";
            this.lblSQLRecommnedIndex.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.lblSQLRecommnedIndex.StylePriority.UseFont = false;
            this.lblSQLRecommnedIndex.StylePriority.UseForeColor = false;
            this.lblSQLRecommnedIndex.StylePriority.UsePadding = false;
            // 
            // dtlPlan
            // 
            this.dtlPlan.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail1,
            this.ReportHeader1});
            resources.ApplyResources(this.dtlPlan, "dtlPlan");
            this.dtlPlan.Level = 5;
            this.dtlPlan.Name = "dtlPlan";
            // 
            // Detail1
            // 
            resources.ApplyResources(this.Detail1, "Detail1");
            this.Detail1.Name = "Detail1";
            // 
            // ReportHeader1
            // 
            this.ReportHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblNewPlanNotes,
            this.lblOriPlanNotes,
            this.panNewPlan,
            this.lblImpactedSQLDetails_RecommendedPlan,
            this.lblImpactedSQLDetails_OriginalPlan,
            this.panOrgPlan});
            resources.ApplyResources(this.ReportHeader1, "ReportHeader1");
            this.ReportHeader1.Name = "ReportHeader1";
            // 
            // lblNewPlanNotes
            // 
            resources.ApplyResources(this.lblNewPlanNotes, "lblNewPlanNotes");
            this.lblNewPlanNotes.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblNewPlanNotes.Multiline = true;
            this.lblNewPlanNotes.Name = "lblNewPlanNotes";
            this.lblNewPlanNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNewPlanNotes.StylePriority.UseBorderColor = false;
            this.lblNewPlanNotes.StylePriority.UseFont = false;
            // 
            // lblOriPlanNotes
            // 
            resources.ApplyResources(this.lblOriPlanNotes, "lblOriPlanNotes");
            this.lblOriPlanNotes.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblOriPlanNotes.Multiline = true;
            this.lblOriPlanNotes.Name = "lblOriPlanNotes";
            this.lblOriPlanNotes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOriPlanNotes.StylePriority.UseBorderColor = false;
            this.lblOriPlanNotes.StylePriority.UseFont = false;
            // 
            // panNewPlan
            // 
            resources.ApplyResources(this.panNewPlan, "panNewPlan");
            this.panNewPlan.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.panNewPlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblNewPlanText});
            this.panNewPlan.Name = "panNewPlan";
            this.panNewPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblNewPlanText
            // 
            this.lblNewPlanText.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblNewPlanText.BorderWidth = 1F;
            resources.ApplyResources(this.lblNewPlanText, "lblNewPlanText");
            this.lblNewPlanText.Multiline = true;
            this.lblNewPlanText.Name = "lblNewPlanText";
            this.lblNewPlanText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblNewPlanText.StylePriority.UseBorderColor = false;
            this.lblNewPlanText.StylePriority.UseBorders = false;
            this.lblNewPlanText.StylePriority.UseBorderWidth = false;
            this.lblNewPlanText.StylePriority.UseFont = false;
            this.lblNewPlanText.StylePriority.UseForeColor = false;
            this.lblNewPlanText.StylePriority.UseTextAlignment = false;
            // 
            // lblImpactedSQLDetails_RecommendedPlan
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_RecommendedPlan, "lblImpactedSQLDetails_RecommendedPlan");
            this.lblImpactedSQLDetails_RecommendedPlan.KeepTogether = true;
            this.lblImpactedSQLDetails_RecommendedPlan.Name = "lblImpactedSQLDetails_RecommendedPlan";
            this.lblImpactedSQLDetails_RecommendedPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_RecommendedPlan.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_RecommendedPlan.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_RecommendedPlan.StylePriority.UseForeColor = false;
            // 
            // lblImpactedSQLDetails_OriginalPlan
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_OriginalPlan, "lblImpactedSQLDetails_OriginalPlan");
            this.lblImpactedSQLDetails_OriginalPlan.KeepTogether = true;
            this.lblImpactedSQLDetails_OriginalPlan.Name = "lblImpactedSQLDetails_OriginalPlan";
            this.lblImpactedSQLDetails_OriginalPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_OriginalPlan.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_OriginalPlan.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_OriginalPlan.StylePriority.UseForeColor = false;
            // 
            // panOrgPlan
            // 
            resources.ApplyResources(this.panOrgPlan, "panOrgPlan");
            this.panOrgPlan.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.panOrgPlan.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblOrgPlanText});
            this.panOrgPlan.Name = "panOrgPlan";
            this.panOrgPlan.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            // 
            // lblOrgPlanText
            // 
            this.lblOrgPlanText.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.lblOrgPlanText.BorderWidth = 1F;
            resources.ApplyResources(this.lblOrgPlanText, "lblOrgPlanText");
            this.lblOrgPlanText.Multiline = true;
            this.lblOrgPlanText.Name = "lblOrgPlanText";
            this.lblOrgPlanText.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblOrgPlanText.StylePriority.UseBorderColor = false;
            this.lblOrgPlanText.StylePriority.UseBorders = false;
            this.lblOrgPlanText.StylePriority.UseBorderWidth = false;
            this.lblOrgPlanText.StylePriority.UseFont = false;
            this.lblOrgPlanText.StylePriority.UseForeColor = false;
            this.lblOrgPlanText.StylePriority.UseTextAlignment = false;
            // 
            // dtlSQLSummary
            // 
            this.dtlSQLSummary.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.dtlSQLSummaryDetails,
            this.dtlSQLSummaryHeader});
            resources.ApplyResources(this.dtlSQLSummary, "dtlSQLSummary");
            this.dtlSQLSummary.Level = 0;
            this.dtlSQLSummary.Name = "dtlSQLSummary";
            // 
            // dtlSQLSummaryDetails
            // 
            resources.ApplyResources(this.dtlSQLSummaryDetails, "dtlSQLSummaryDetails");
            this.dtlSQLSummaryDetails.Name = "dtlSQLSummaryDetails";
            // 
            // dtlSQLSummaryHeader
            // 
            this.dtlSQLSummaryHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            resources.ApplyResources(this.dtlSQLSummaryHeader, "dtlSQLSummaryHeader");
            this.dtlSQLSummaryHeader.Name = "dtlSQLSummaryHeader";
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTable1, "xrTable1");
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow20,
            this.xrTableRow13,
            this.xrTableRow23,
            this.xrTableRow22,
            this.xrTableRow19,
            this.xrTableRow18,
            this.xrTableRow17,
            this.xrTableRow24});
            this.xrTable1.StylePriority.UseFont = false;
            // 
            // xrTableRow20
            // 
            this.xrTableRow20.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblImpactedSQLDetails_SQLType,
            this.lblImpactedSQLDetails_SQLTypeContent});
            resources.ApplyResources(this.xrTableRow20, "xrTableRow20");
            this.xrTableRow20.Name = "xrTableRow20";
            // 
            // lblImpactedSQLDetails_SQLType
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_SQLType, "lblImpactedSQLDetails_SQLType");
            this.lblImpactedSQLDetails_SQLType.Name = "lblImpactedSQLDetails_SQLType";
            this.lblImpactedSQLDetails_SQLType.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_SQLType.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_SQLType.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_SQLType.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_SQLType.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_SQLType.StylePriority.UseTextAlignment = false;
            // 
            // lblImpactedSQLDetails_SQLTypeContent
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_SQLTypeContent, "lblImpactedSQLDetails_SQLTypeContent");
            this.lblImpactedSQLDetails_SQLTypeContent.Name = "lblImpactedSQLDetails_SQLTypeContent";
            this.lblImpactedSQLDetails_SQLTypeContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_SQLTypeContent.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_SQLTypeContent.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_SQLTypeContent.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_SQLTypeContent.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblImpactedSQLDetails_SQLTextPreview,
            this.lblImpactedSQLDetails_SQLTextPreviewContent});
            resources.ApplyResources(this.xrTableRow13, "xrTableRow13");
            this.xrTableRow13.Name = "xrTableRow13";
            // 
            // lblImpactedSQLDetails_SQLTextPreview
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_SQLTextPreview, "lblImpactedSQLDetails_SQLTextPreview");
            this.lblImpactedSQLDetails_SQLTextPreview.Name = "lblImpactedSQLDetails_SQLTextPreview";
            this.lblImpactedSQLDetails_SQLTextPreview.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.lblImpactedSQLDetails_SQLTextPreview.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_SQLTextPreview.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_SQLTextPreview.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_SQLTextPreview.StylePriority.UseTextAlignment = false;
            // 
            // lblImpactedSQLDetails_SQLTextPreviewContent
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_SQLTextPreviewContent, "lblImpactedSQLDetails_SQLTextPreviewContent");
            this.lblImpactedSQLDetails_SQLTextPreviewContent.Name = "lblImpactedSQLDetails_SQLTextPreviewContent";
            this.lblImpactedSQLDetails_SQLTextPreviewContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 2, 2, 100F);
            this.lblImpactedSQLDetails_SQLTextPreviewContent.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_SQLTextPreviewContent.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_SQLTextPreviewContent.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow23
            // 
            this.xrTableRow23.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblImpactedSQLDetails_NumOfExec,
            this.lblImpactedSQLDetails_NumOfExecContent});
            resources.ApplyResources(this.xrTableRow23, "xrTableRow23");
            this.xrTableRow23.Name = "xrTableRow23";
            // 
            // lblImpactedSQLDetails_NumOfExec
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_NumOfExec, "lblImpactedSQLDetails_NumOfExec");
            this.lblImpactedSQLDetails_NumOfExec.Name = "lblImpactedSQLDetails_NumOfExec";
            this.lblImpactedSQLDetails_NumOfExec.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_NumOfExec.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_NumOfExec.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_NumOfExec.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_NumOfExec.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_NumOfExec.StylePriority.UseTextAlignment = false;
            // 
            // lblImpactedSQLDetails_NumOfExecContent
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_NumOfExecContent, "lblImpactedSQLDetails_NumOfExecContent");
            this.lblImpactedSQLDetails_NumOfExecContent.Name = "lblImpactedSQLDetails_NumOfExecContent";
            this.lblImpactedSQLDetails_NumOfExecContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_NumOfExecContent.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_NumOfExecContent.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_NumOfExecContent.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_NumOfExecContent.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow22
            // 
            this.xrTableRow22.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblImpactedSQLDetails_NumOfRecommendedIndexes,
            this.lblImpactedSQLDetails_NumOfRecommendedIndexesContent});
            resources.ApplyResources(this.xrTableRow22, "xrTableRow22");
            this.xrTableRow22.Name = "xrTableRow22";
            // 
            // lblImpactedSQLDetails_NumOfRecommendedIndexes
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_NumOfRecommendedIndexes, "lblImpactedSQLDetails_NumOfRecommendedIndexes");
            this.lblImpactedSQLDetails_NumOfRecommendedIndexes.Name = "lblImpactedSQLDetails_NumOfRecommendedIndexes";
            this.lblImpactedSQLDetails_NumOfRecommendedIndexes.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_NumOfRecommendedIndexes.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_NumOfRecommendedIndexes.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_NumOfRecommendedIndexes.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_NumOfRecommendedIndexes.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_NumOfRecommendedIndexes.StylePriority.UseTextAlignment = false;
            // 
            // lblImpactedSQLDetails_NumOfRecommendedIndexesContent
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_NumOfRecommendedIndexesContent, "lblImpactedSQLDetails_NumOfRecommendedIndexesContent");
            this.lblImpactedSQLDetails_NumOfRecommendedIndexesContent.Name = "lblImpactedSQLDetails_NumOfRecommendedIndexesContent";
            this.lblImpactedSQLDetails_NumOfRecommendedIndexesContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_NumOfRecommendedIndexesContent.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_NumOfRecommendedIndexesContent.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_NumOfRecommendedIndexesContent.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_NumOfRecommendedIndexesContent.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow19
            // 
            this.xrTableRow19.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblImpactedSQLDetails_EstimatedChangesOnCost,
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent});
            resources.ApplyResources(this.xrTableRow19, "xrTableRow19");
            this.xrTableRow19.Name = "xrTableRow19";
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnCost
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnCost, "lblImpactedSQLDetails_EstimatedChangesOnCost");
            this.lblImpactedSQLDetails_EstimatedChangesOnCost.Name = "lblImpactedSQLDetails_EstimatedChangesOnCost";
            this.lblImpactedSQLDetails_EstimatedChangesOnCost.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnCost.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCost.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCost.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCost.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCost.StylePriority.UseTextAlignment = false;
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnCostContent
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnCostContent, "lblImpactedSQLDetails_EstimatedChangesOnCostContent");
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.pbImpactedSQLDetails_ChangesOnCost,
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1});
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent.Name = "lblImpactedSQLDetails_EstimatedChangesOnCostContent";
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent.StylePriority.UsePadding = false;
            // 
            // pbImpactedSQLDetails_ChangesOnCost
            // 
            this.pbImpactedSQLDetails_ChangesOnCost.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.pbImpactedSQLDetails_ChangesOnCost.BorderWidth = 1F;
            resources.ApplyResources(this.pbImpactedSQLDetails_ChangesOnCost, "pbImpactedSQLDetails_ChangesOnCost");
            this.pbImpactedSQLDetails_ChangesOnCost.MaxValue = 100F;
            this.pbImpactedSQLDetails_ChangesOnCost.Name = "pbImpactedSQLDetails_ChangesOnCost";
            this.pbImpactedSQLDetails_ChangesOnCost.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.pbImpactedSQLDetails_ChangesOnCost.Position = 0F;
            this.pbImpactedSQLDetails_ChangesOnCost.ProgressBorder = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.pbImpactedSQLDetails_ChangesOnCost.ProgressBorderColor = System.Drawing.Color.Black;
            this.pbImpactedSQLDetails_ChangesOnCost.StylePriority.UseBorders = false;
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnCostContent1
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1, "lblImpactedSQLDetails_EstimatedChangesOnCostContent1");
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1.Name = "lblImpactedSQLDetails_EstimatedChangesOnCostContent1";
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1.StylePriority.UseBorders = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1.StylePriority.UseTextAlignment = false;
            // 
            // xrTableRow18
            // 
            this.xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblImpactedSQLDetails_EstimatedChangesOnIO,
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent});
            resources.ApplyResources(this.xrTableRow18, "xrTableRow18");
            this.xrTableRow18.Name = "xrTableRow18";
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnIO
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnIO, "lblImpactedSQLDetails_EstimatedChangesOnIO");
            this.lblImpactedSQLDetails_EstimatedChangesOnIO.Name = "lblImpactedSQLDetails_EstimatedChangesOnIO";
            this.lblImpactedSQLDetails_EstimatedChangesOnIO.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnIO.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnIO.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnIO.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnIO.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnIO.StylePriority.UseTextAlignment = false;
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnIOContent
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnIOContent, "lblImpactedSQLDetails_EstimatedChangesOnIOContent");
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1,
            this.pbImpactedSQLDetails_ChangesOnIO});
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent.Name = "lblImpactedSQLDetails_EstimatedChangesOnIOContent";
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent.StylePriority.UsePadding = false;
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnIOContent1
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1, "lblImpactedSQLDetails_EstimatedChangesOnIOContent1");
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1.Name = "lblImpactedSQLDetails_EstimatedChangesOnIOContent1";
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1.StylePriority.UseBorders = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1.StylePriority.UseTextAlignment = false;
            // 
            // pbImpactedSQLDetails_ChangesOnIO
            // 
            this.pbImpactedSQLDetails_ChangesOnIO.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.pbImpactedSQLDetails_ChangesOnIO.BorderWidth = 1F;
            resources.ApplyResources(this.pbImpactedSQLDetails_ChangesOnIO, "pbImpactedSQLDetails_ChangesOnIO");
            this.pbImpactedSQLDetails_ChangesOnIO.MaxValue = 100F;
            this.pbImpactedSQLDetails_ChangesOnIO.Name = "pbImpactedSQLDetails_ChangesOnIO";
            this.pbImpactedSQLDetails_ChangesOnIO.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.pbImpactedSQLDetails_ChangesOnIO.Position = 0F;
            this.pbImpactedSQLDetails_ChangesOnIO.ProgressBorder = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.pbImpactedSQLDetails_ChangesOnIO.ProgressBorderColor = System.Drawing.Color.Black;
            this.pbImpactedSQLDetails_ChangesOnIO.StylePriority.UseBorders = false;
            // 
            // xrTableRow17
            // 
            this.xrTableRow17.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblImpactedSQLDetails_EstimatedChangesOnCPU,
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent});
            resources.ApplyResources(this.xrTableRow17, "xrTableRow17");
            this.xrTableRow17.Name = "xrTableRow17";
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnCPU
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnCPU, "lblImpactedSQLDetails_EstimatedChangesOnCPU");
            this.lblImpactedSQLDetails_EstimatedChangesOnCPU.Name = "lblImpactedSQLDetails_EstimatedChangesOnCPU";
            this.lblImpactedSQLDetails_EstimatedChangesOnCPU.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnCPU.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCPU.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCPU.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCPU.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCPU.StylePriority.UseTextAlignment = false;
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnCPUContent
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent, "lblImpactedSQLDetails_EstimatedChangesOnCPUContent");
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1,
            this.pbImpactedSQLDetails_ChangesOnCPU});
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent.Name = "lblImpactedSQLDetails_EstimatedChangesOnCPUContent";
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent.StylePriority.UsePadding = false;
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnCPUContent1
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1, "lblImpactedSQLDetails_EstimatedChangesOnCPUContent1");
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1.Name = "lblImpactedSQLDetails_EstimatedChangesOnCPUContent1";
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1.StylePriority.UseBorders = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1.StylePriority.UseTextAlignment = false;
            // 
            // pbImpactedSQLDetails_ChangesOnCPU
            // 
            this.pbImpactedSQLDetails_ChangesOnCPU.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.pbImpactedSQLDetails_ChangesOnCPU.BorderWidth = 1F;
            resources.ApplyResources(this.pbImpactedSQLDetails_ChangesOnCPU, "pbImpactedSQLDetails_ChangesOnCPU");
            this.pbImpactedSQLDetails_ChangesOnCPU.MaxValue = 100F;
            this.pbImpactedSQLDetails_ChangesOnCPU.Name = "pbImpactedSQLDetails_ChangesOnCPU";
            this.pbImpactedSQLDetails_ChangesOnCPU.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.pbImpactedSQLDetails_ChangesOnCPU.Position = 0F;
            this.pbImpactedSQLDetails_ChangesOnCPU.ProgressBorder = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.pbImpactedSQLDetails_ChangesOnCPU.ProgressBorderColor = System.Drawing.Color.Black;
            this.pbImpactedSQLDetails_ChangesOnCPU.StylePriority.UseBorders = false;
            // 
            // xrTableRow24
            // 
            this.xrTableRow24.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime,
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent});
            resources.ApplyResources(this.xrTableRow24, "xrTableRow24");
            this.xrTableRow24.Name = "xrTableRow24";
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnElapsedTime
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime, "lblImpactedSQLDetails_EstimatedChangesOnElapsedTime");
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime.Name = "lblImpactedSQLDetails_EstimatedChangesOnElapsedTime";
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime.StylePriority.UsePadding = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime.StylePriority.UseTextAlignment = false;
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent, "lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent");
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1,
            this.pbImpactedSQLDetails_ChangesOnElapsedTime});
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent.Name = "lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent";
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent.StylePriority.UseBorderColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent.StylePriority.UsePadding = false;
            // 
            // lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1
            // 
            resources.ApplyResources(this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1, "lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1");
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.Name = "lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1";
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.StylePriority.UseBackColor = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.StylePriority.UseBorders = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.StylePriority.UseFont = false;
            this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.StylePriority.UseTextAlignment = false;
            // 
            // pbImpactedSQLDetails_ChangesOnElapsedTime
            // 
            this.pbImpactedSQLDetails_ChangesOnElapsedTime.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.pbImpactedSQLDetails_ChangesOnElapsedTime.BorderWidth = 1F;
            resources.ApplyResources(this.pbImpactedSQLDetails_ChangesOnElapsedTime, "pbImpactedSQLDetails_ChangesOnElapsedTime");
            this.pbImpactedSQLDetails_ChangesOnElapsedTime.MaxValue = 100F;
            this.pbImpactedSQLDetails_ChangesOnElapsedTime.Name = "pbImpactedSQLDetails_ChangesOnElapsedTime";
            this.pbImpactedSQLDetails_ChangesOnElapsedTime.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.pbImpactedSQLDetails_ChangesOnElapsedTime.Position = 0F;
            this.pbImpactedSQLDetails_ChangesOnElapsedTime.ProgressBorder = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.pbImpactedSQLDetails_ChangesOnElapsedTime.ProgressBorderColor = System.Drawing.Color.Black;
            this.pbImpactedSQLDetails_ChangesOnElapsedTime.StylePriority.UseBorders = false;
            // 
            // rptOptimzeIndexesReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.dtlSummary,
            this.ReportHeader,
            this.ghWorkloadSummary,
            this.dtlRecommendedIndex,
            this.dtlWorkloadInformation,
            this.dtlRecommendedIndexScript,
            this.dtlImpactSQL});
            this.FormattingRuleSheet.AddRange(new DevExpress.XtraReports.UI.FormattingRule[] {
            this.formattingRule1});
            resources.ApplyResources(this, "$this");
            this.StyleSheet.AddRange(new DevExpress.XtraReports.UI.XRControlStyle[] {
            this.xrControlStyle1});
            this.Version = "16.1";
            this.OnBeforePrint += new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.delegate_OnBeforeAfterPrintReport(this.rptOptimzeIndexesReport_OnBeforePrint);
            this.OnAfterPrint += new Quest.Tuning.Common.DevExpressCtrls.DevExpressXtraReport.delegate_OnBeforeAfterPrintReport(this.rptOptimzeIndexesReport_OnAfterPrint);
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.rptOptimzeIndexesReport_BeforePrint);
            this.Controls.SetChildIndex(this.dtlImpactSQL, 0);
            this.Controls.SetChildIndex(this.dtlRecommendedIndexScript, 0);
            this.Controls.SetChildIndex(this.dtlWorkloadInformation, 0);
            this.Controls.SetChildIndex(this.dtlRecommendedIndex, 0);
            this.Controls.SetChildIndex(this.ghWorkloadSummary, 0);
            this.Controls.SetChildIndex(this.ReportHeader, 0);
            this.Controls.SetChildIndex(this.dtlSummary, 0);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devExpressReportChart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblScriptText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblImpactedSQLDetails_SQLTextContent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSQLProjectionPreExecution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblSQLProjectionTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
