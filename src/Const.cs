/*
 * Holds string constants in three static classes: control and element identifiers, XML file names,
 * SQL column and type names and composite format patterns in ConstUIA; range and category labels
 * in ConstUIACustUsageStat; and log message texts in ConstUIALogMsg. None of the classes has state
 * or methods, so there is no call order to respect. Every member is a const, so its value is
 * copied into each compiled caller, and a change here reaches other assemblies only after they are
 * rebuilt. Values are compared and formatted exactly as written, including case, spaces and
 * punctuation.
 */
using System;
namespace Quest.Tuning.Oracle.UIA
{
    /// <summary>
    /// Several values here are composite format patterns, and callers must supply enough arguments
    /// for them, because string.Format throws FormatException when a placeholder index is not
    /// covered by the arguments given.
    /// </summary>
    public static class ConstUIA
    {
        public const string EdtIndexInformation = "edtIndexInformation";
        public const string DESCEND = "DESCEND";
        /// <summary>
        /// The three FUNCTION-BASED values share the prefix "FUNCTION-BASED " and differ only in
        /// the last word, so a StartsWith test on that prefix matches all three, while an equality
        /// test matches exactly one.
        /// </summary>
        public const string FUNCTIONBASEDDOMAIN = "FUNCTION-BASED DOMAIN";
        public const string FUNCTIONBASEDBITMAP = "FUNCTION-BASED BITMAP";
        public const string FUNCTIONBASEDNORMAL = "FUNCTION-BASED NORMAL";
        public const string UIAResultIndexDockXml = "UIAResultIndexDock.xml";
        /// <summary>
        /// The grid file names follow one pattern: prefix, then source (Manual, SQLArea, AWR or
        /// PA), then Multiversion or Layout, then .xml. Each source has exactly one pair here,
        /// eight names for this grid.
        /// </summary>
        public const string UIAResultIndexSQLGrid_Manual_MultiversionXml = "UIAResultIndexSQLGrid_Manual_Multiversion.xml";
        public const string UIAResultIndexSQLGrid_Manual_LayoutXml = "UIAResultIndexSQLGrid_Manual_Layout.xml";
        public const string UIAResultIndexSQLGrid_SQLArea_MultiversionXml = "UIAResultIndexSQLGrid_SQLArea_Multiversion.xml";
        public const string UIAResultIndexSQLGrid_SQLArea_LayoutXml = "UIAResultIndexSQLGrid_SQLArea_Layout.xml";
        public const string UIAResultIndexSQLGrid_AWR_MultiversionXml = "UIAResultIndexSQLGrid_AWR_Multiversion.xml";
        public const string UIAResultIndexSQLGrid_AWR_LayoutXml = "UIAResultIndexSQLGrid_AWR_Layout.xml";
        /// <summary>
        /// The @ prefix changes nothing here because the value holds no backslash, and the same is
        /// true of the other verbatim values in this file that contain no backslash.
        /// </summary>
        public const string UIAResultIndexSQLGrid_PA_MultiversionXml = @"UIAResultIndexSQLGrid_PA_Multiversion.xml";
        public const string UIAResultIndexSQLGrid_PA_LayoutXml = "UIAResultIndexSQLGrid_PA_Layout.xml";
        public const string COLUMN_EXPRESSION = "COLUMN_EXPRESSION";
        public const string COLUMN_POSITION = "COLUMN_POSITION";
        public const string INDEX_OWNER = "INDEX_OWNER";
        public const string DOMAIN = "DOMAIN";
        public const string Col_ActualStatList = "ActualStatList";
        public const string UNIQUENESS = "UNIQUENESS";
        /// <summary>
        /// Holds "SYS_" with its trailing underscore, four characters, so a prefix test with it
        /// does not match "SYS" alone or "SYSTEM".
        /// </summary>
        public const string SYS_ = "SYS_";
        public const string DevExpressReportChart1 = "devExpressReportChart1";
        public const string LblScriptText = "lblScriptText";
        public const string LblImpactedSQLDetails_SQLTextContent = "lblImpactedSQLDetails_SQLTextContent";
        public const string OptimizeIndexesReport = @"Optimize Indexes Report";

        public const string ID_Restart = "ID_Restart";
        public const string ID_EditCriteria = "ID_EditCriteria";
        /// <summary>
        /// The collect-grid names repeat the result-grid pattern under the UIACollectGrid prefix:
        /// four sources, each with one Multiversion and one Layout file.
        /// </summary>
        public const string UIACollectGrid_Manual_MultiversionXml = "UIACollectGrid_Manual_Multiversion.xml";
        public const string UIACollectGrid_Manual_LayoutXml = "UIACollectGrid_Manual_Layout.xml";
        public const string UIACollectGrid_SQLArea_MultiversionXml = "UIACollectGrid_SQLArea_Multiversion.xml";
        public const string UIACollectGrid_SQLArea_LayoutXml = "UIACollectGrid_SQLArea_Layout.xml";
        public const string UIACollectGrid_AWR_MultiversionXml = "UIACollectGrid_AWR_Multiversion.xml";
        public const string UIACollectGrid_AWR_LayoutXml = "UIACollectGrid_AWR_Layout.xml";
        public const string UIACollectGrid_PA_MultiversionXml = "UIACollectGrid_PA_Multiversion.xml";
        public const string UIACollectGrid_PA_LayoutXml = "UIACollectGrid_PA_Layout.xml";
        public const string UIACollectPlanXml = "UIACollectPlan.xml";
        public const string UIACollectTreeXml = "UIACollectTree.xml";
        public const string UIACollectDockXml = "UIACollectDock.xml";
        public const string UIACollectTextEditorBarXml = "UIACollectTextEditorBar.xml";
        /// <summary>
        /// The two column names share the prefix "EXECUTIONS_" and differ only after it.
        /// </summary>
        public const string EXECUTIONS_RUNNING = "EXECUTIONS_RUNNING";
        public const string EXECUTIONS_DELTA = "EXECUTIONS_DELTA";
        public const string ID_ResetResult = "ID_ResetResult";
        public const string ID_ResetCollect = "ID_ResetCollect";
        public const string CollectSource = "Collect Source";
        public const string HardCodeObject = "Hard code object";
        public const string Link_Open_Optimize_SQL = "Link_Open_Optimize_SQL";
        public const string Link_Learn_more = "Link_Learn_more";
        public const string UIAHomeGridXml = @"UIAHomeGrid.xml";
        public const string FQueueStatusBar1 = "FQueueStatusBar1";
        public const string UIAIndexScriptIndexGridXml = @"UIAIndexScriptIndexGrid.xml";
        public const string UIAIndexScriptBarXml = @"UIAIndexScriptBar.xml";
        public const string UIAIndexScriptSplitXml = @"UIAIndexScriptSplit.xml";
        public const string UIAProcessDockXml = "UIAProcessDock.xml";
        public const string UcUIAGenDetailMidUI1 = "ucUIAGenDetailMidUI1";
        public const string UcUIAAdvise1 = "ucUIAAdvise1";
        public const string UcUIACollectCriteria1 = "ucUIACollectCriteria1";
        public const string UcUIACollect1 = "ucUIACollect1";
        public const string UIASQLSplitXml = "UIASQLSplit.xml";
        public const string UIASQLComparePlanRightXml = @"UIASQLComparePlanRight.xml";
        public const string UIASQLComparePlanLeftXml = @"UIASQLComparePlanLeft.xml";
        public const string UIAResultSQLDockXml = @"UIAResultSQLDock.xml";
        /// <summary>
        /// The two plan page identifiers are plain words, "Original" and "Recommended", and match
        /// only as written, capital first letter included.
        /// </summary>
        public const string UIAPlanOriginalPageID = @"Original";
        public const string UIAPlanRecommendedPageID = @"Recommended";
        public const string UIAResultSummaryDockXml = @"UIAResultSummaryDock.xml";
        /// <summary>
        /// The same four-source, two-file pattern under the UIAResultSummarySQLGrid prefix.
        /// Together with the two grids above, that makes 24 names built this way.
        /// </summary>
        public const string UIAResultSummarySQLGrid_Manual_MultiversionXml = "UIAResultSummarySQLGrid_Manual_Multiversion.xml";
        public const string UIAResultSummarySQLGrid_Manual_LayoutXml = "UIAResultSummarySQLGrid_Manual_Layout.xml";
        public const string UIAResultSummarySQLGrid_SQLArea_MultiversionXml = "UIAResultSummarySQLGrid_SQLArea_Multiversion.xml";
        public const string UIAResultSummarySQLGrid_SQLArea_LayoutXml = "UIAResultSummarySQLGrid_SQLArea_Layout.xml";
        public const string UIAResultSummarySQLGrid_AWR_MultiversionXml = "UIAResultSummarySQLGrid_AWR_Multiversion.xml";
        public const string UIAResultSummarySQLGrid_AWR_LayoutXml = "UIAResultSummarySQLGrid_AWR_Layout.xml";
        public const string UIAResultSummarySQLGrid_PA_MultiversionXml = "UIAResultSummarySQLGrid_PA_Multiversion.xml";
        public const string UIAResultSummarySQLGrid_PA_LayoutXml = "UIAResultSummarySQLGrid_PA_Layout.xml";
        public const string UIAResultSummaryIndexGridXml = "UIAResultSummaryIndexGrid.xml";
        public const string UIASummaryChartSplitContainerXml = "UIASummaryChartSplitContainer.xml";
        public const string UIASetListDockXml = @"UIASetListDock.xml";
        public const string UIASetListGridXml = @"UIASetListGrid.xml";
        public const string ViewLatestGen = "ViewLatestGen";
        public const string UIStatusBar = "UI Status Bar";
        public const string Clean = "Clean";
        /// <summary>
        /// Wraps one value in a Sets/Set element pair: string.Format(SetsSet0SetSets, 7) yields
        /// "&lt;Sets&gt;&lt;Set&gt;7&lt;/Set&gt;&lt;/Sets&gt;". string.Format inserts the argument
        /// as plain text with no XML escaping, so an argument's "&lt;" or "&amp;" lands in the
        /// markup unchanged.
        /// </summary>
        public const string SetsSet0SetSets = @"<Sets><Set>{0}</Set></Sets>";
        public const string QuestSQLOptimizerOracleOptimizeIndexes = "Quest SQL Optimizer Oracle Optimize Indexes";
        public const string SelectConnectionEXEXml = "SelectConnectionEXE.xml";
        public const string XrPictureBox2 = "xrPictureBox2";
        public const string XrPictureBox1 = "xrPictureBox1";
        public const string LblQuest = "lblQuest";
        public const string UIAImageModeSelectedValue = @"UIA - Image Mode Selected Value";

    /// <summary>
    /// Single-letter flag values. Under ordinal comparison they are case-sensitive, so "t" equals
    /// neither.
    /// </summary>
    public const string TParaUIA_T = "T";
    public const string TParaUIA_F = "F";

        /// <summary>
        /// Wraps one argument in parentheses, so "PROD" becomes "(PROD)". ColumnList holds the
        /// identical pattern.
        /// </summary>
        public const string ConnectProfileTxt = "({0})";
        /// <summary>
        /// An eight-character value: a plus sign, five digits with a decimal point, and a percent
        /// sign.
        /// </summary>
        public const string DefaultTxtWidth = "+999.99%";
        /// <summary>
        /// Both file names start with a backslash, so appending one to a directory path without a
        /// trailing separator forms a full path: "C:\App" + UIALibDll gives "C:\App\UIALib.dll".
        /// Path.Combine treats such a rooted second argument as absolute and drops the first path,
        /// so these values fit plain concatenation.
        /// </summary>
        public const string QuestSQLOptOracleIdxExe = @"\Quest_SQL_Optimizer_Oracle_Optimize_Indexes.exe";
        public const string UIALibDll = @"\UIALib.dll";
        /// <summary>
        /// In these verbatim strings each backslash is a literal character, so the values contain
        /// "\{0\}" with a backslash before each brace, unlike ConnectProfileTxt. ResetResultError
        /// also starts with a period before the space.
        /// </summary>
        public const string ResetResultError = @". (\{0\})";
        public const string AbortCount = @" (\{0\})";
        public const string Bounds = @"Bounds";
        /// <summary>
        /// A comma plus one space: joining "A", "B" and "C" with it gives "A, B, C".
        /// </summary>
        public const string ConcatComma = ", ";
        public const string Clipboard = "Clipboard";
        /// <summary>
        /// Joins three parts with hyphens, so ("A","B","C") gives "A-B-C". Parts that contain
        /// hyphens can produce the same key: ("A-B","C","D") and ("A","B-C","D") both give
        /// "A-B-C-D".
        /// </summary>
        public const string DBObjCountKey = "{0}-{1}-{2}";
        /// <summary>
        /// (12, 40) gives "12 (40%)". The percent sign is literal text, so a fraction such as 0.4
        /// passed as the second argument shows as "0.4%".
        /// </summary>
        public const string NumOfSQLAffFormat = "{0} ({1}%)";
        /// <summary>
        /// ("HR","EMPLOYEES") gives "HR.EMPLOYEES"; the single period is the only separator.
        /// </summary>
        public const string SchemaTabFormat = "{0}.{1}";
        public const string ViewDetail = @"ViewDetail";
        /// <summary>
        /// There is no separator between the two placeholders, so ("A","12") and ("A1","2") both
        /// give "Unbound_A12".
        /// </summary>
        public const string ExtraColumnName = "Unbound_{0}{1}";
        /// <summary>
        /// The one-character string "0", not a number or a char.
        /// </summary>
        public const string PaddingZero = "0";
        /// <summary>
        /// DefaultSetID is the string "-1", not an integer, so comparing it with an int value needs
        /// a parse or a ToString first.
        /// </summary>
        public const string DefaultSetID = @"-1";
        public const string ColumnList = "({0})";

    }

    /// <summary>
    /// Display labels for value ranges. Each is literal text, so a label matches only under exact
    /// string equality, including the spaces around "~".
    /// </summary>
    public static class ConstUIACustUsageStat
    {
        /// <summary>
        /// The two values differ only in the case of the S in "Started". Ordinal comparison treats
        /// them as different, and StringComparison.OrdinalIgnoreCase treats them as equal.
        /// </summary>
        public const string ANotStarted1 = "(a) Not started";
        public const string ANotStarted = "(a) Not Started";
        public const string UcManualInput1 = "ucManualInput1";
        public const string ElapsedTime = "Elapsed Time";
        public const string IOCost = "IO Cost";
        public const string CPUCost = "CPU Cost";
        public const string Cost = "Cost";

        /// <summary>
        /// Numbers in these labels use comma thousands separators. Because the labels are
        /// constants, the separators stay fixed whatever the current culture.
        /// </summary>
        public const string Num_10001999 = "1,000 ~ 1,999";

        public const string Num_4049 = "40 ~ 49";
        public const string Num_3039 = "30 ~ 39";
        public const string Num_2029 = "20 ~ 29";
        public const string Num_1019 = "10 ~ 19";
        public const string Num_Less5 = "< 5";

        /// <summary>
        /// The "of total" labels run from "&lt; 1%", then 1-5, 6-10 and 11-19, then steps of ten up
        /// to 90-100. Their bounds are whole percentages, so a value such as 10.5 falls between the
        /// 6-10 and 11-19 labels.
        /// </summary>
        public const string Num_90100OfTotal = "90% ~ 100% of total";
        public const string Num_8089OfTotal = "80% ~ 89% of total";
        public const string Num_7079OfTotal = "70% ~ 79% of total";
        public const string Num_6069OfTotal = "60% ~ 69% of total";
        public const string Num_5059OfTotal = "50% ~ 59% of total";
        public const string Num_4049OfTotal = "40% ~ 49% of total";
        public const string Num_3039OfTotal = "30% ~ 39% of total";
        public const string Num_2029OfTotal = "20% ~ 29% of total";
        public const string Num_1119OfTotal = "11% ~ 19% of total";
        public const string Num_610OfTotal = "6% ~ 10% of total";
        public const string Num_15OfTotal = "1% ~ 5% of total";
        public const string Num_1OfTotal = "< 1% of total";

        /// <summary>
        /// These percentage labels run from "&lt; 10%" up to "40% ~ 49%" in steps of ten.
        /// </summary>
        public const string Num_4049Pcent = "40% ~ 49%";
        public const string Num_3039Pcent = "30% ~ 39%";
        public const string Num_2029Pcent = "20% ~ 29%";
        public const string Num_1019Pcent = "10% ~ 19%";
        public const string Num_Less10Pcent = "< 10%";

        /// <summary>
        /// Num_10 and Num_5 hold bare numbers. Num_10000 is the only label using "&gt;=", while
        /// Num_Less10 and Num_Less5 use "&lt;".
        /// </summary>
        public const string Num_500999 = "500 ~ 999";
        public const string Num_10 = "10";
        public const string Num_5 = "5";
        public const string Num_10000 = ">= 10,000";
        public const string Num_5099 = "50 ~ 99";
        public const string Num_Less10 = "< 10";
    }

    /// <summary>
    /// In the usage-statistics part there are 18 Begin and 18 End messages in the same order. Each
    /// value is "Begin - " or "End - " followed by the same name.
    /// </summary>
    public static class ConstUIALogMsg
    {
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session = "Begin - UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session = "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session = "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session = "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result = "Begin - UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result = "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result = "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result = "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_SELECT_Statements_Percentage = "Begin - UsageStatistics_Custom_OptimizeIndexes_SELECT_Statements_Percentage";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload = "Begin - UsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Advanced_Options_BitmapIndexes = "Begin - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_BitmapIndexes";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Advanced_Options_FunctionBasedIndexes = "Begin - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_FunctionBasedIndexes";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes = "Begin - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength = "Begin - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_StopConditions = "Begin - UsageStatistics_Custom_OptimizeIndexes_StopConditions";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Start_or_Schedule = "Begin - UsageStatistics_Custom_OptimizeIndexes_Start_or_Schedule";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_Primary_Goal = "Begin - UsageStatistics_Custom_OptimizeIndexes_Primary_Goal";
        public const string BeginUsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size = "Begin - UsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size";

        /// <summary>
        /// The End list mirrors the Begin list member for member, so a message added to one list
        /// needs a counterpart with the same suffix in the other to keep the pairs matched.
        /// </summary>
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session = "End - UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session = "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session = "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session = "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result = "End - UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result = "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result = "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result = "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_SELECT_Statements_Percentage = "End - UsageStatistics_Custom_OptimizeIndexes_SELECT_Statements_Percentage";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload = "End - UsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Advanced_Options_BitmapIndexes = "End - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_BitmapIndexes";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Advanced_Options_FunctionBasedIndexes = "End - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_FunctionBasedIndexes";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes = "End - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength = "End - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_StopConditions = "End - UsageStatistics_Custom_OptimizeIndexes_StopConditions";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Start_or_Schedule = "End - UsageStatistics_Custom_OptimizeIndexes_Start_or_Schedule";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_Primary_Goal = "End - UsageStatistics_Custom_OptimizeIndexes_Primary_Goal";
        public const string EndUsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size = "End - UsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size";

        public const string LoadingUIAReportSettings = "Loading UIA Report settings";
    public const string UIAReportOptionsSaveSetting = "UIA- Report Options : Save setting.";
    public const string FailedLoadSetInUcUIAAdviseMidUI = "Failed LoadSet in ucUIAAdviseMidUI";
    /// <summary>
    /// Ends with a colon and no trailing space, so appended text follows the colon directly: adding
    /// "Timeout" gives "...error:Timeout". ExecuteInUIexception ends the same way.
    /// </summary>
    public const string UIABaseUICallExecuteInUIExceptionCaughtAndDisplayedAsError = "UIABaseUI - CallExecuteInUI - Exception caught and displayed as error:";
    public const string UIABaseUICallExecuteInUIUserControlIDIsNull = "UIABaseUI - CallExecuteInUI - UserControlID is null";
    public const string UIAGenDetailMidLvlGetMainListForBreadCrumbFunctionNeedImplementByChildClass = @"UIAGenDetailMidLvl.GetMainListForBreadCrumb function need implement by child class.";
    public const string CrossHighlightFunctionEitherChosenIndexOrChosenSQLShouldBeNull = @"CrossHighlight Function: either Chosen Index or Chosen SQL should be null";
    public const string UnknownViewAtIsInactiveGridFunction = "Unknown view at IsInactiveGrid function.";
    public const string CallThisFunctionBeforeCallingBeginLoadingMainList = "Call this function before calling BeginLoadingMainList.";
    public const string ExecuteInUIexception = "ExecuteInUI exception:";

    }
}
