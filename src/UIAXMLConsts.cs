/*
 * Holds names and values for XML text as string constants. The unprefixed names come first, then
 * the XML_ block, where each value is mostly the name with the prefix removed, and two numeric
 * strings close the class. Several values equal the literal names in the UIAControllerConsts
 * templates: Sets, Set, Values, Command and Name. XML names are case-sensitive, so the exact case
 * of each value matters when reading or writing documents.
 */
using System;

namespace Quest.Tuning.Oracle.UIA
{
    public static class UIAXMLConsts
    {
        /// <summary>
        /// Before the XML_ block, most values equal the member name. The exceptions are lowercase
        /// values such as Instances "instances", Degree "degree", Type "type" and Id "id", so read
        /// the value, not the name, when matching nodes.
        /// </summary>
        public const string OriginalSQL = "OriginalSQL";
        public const string Options = "Options";
        public const string Instances = "instances";
        public const string Degree = "degree";
        public const string RequestId = "RequestId";
        public const string Value = "Value";
        public const string Type = "type";
        /// <summary>
        /// Status2 and Status1 differ only by case ("Status" versus "status"); because XML matching
        /// is case-sensitive, they are different names and cannot be swapped.
        /// </summary>
        public const string Status2 = "Status";
        public const string Status1 = "status";
        public const string ExplainPlan = "ExplainPlan";
        public const string SQLText = "SQLText";
        public const string SQL = "SQL";
        public const string Sets = "Sets";
        public const string Set = "Set";
        public const string Schema = "Schema";
        public const string Tablespace = "Tablespace";
        public const string Table = "Table";
        public const string Name = "Name";
        public const string Mode = "Mode";
        public const string Datatype = "Datatype";
        public const string Index = "Index";
        public const string Id = "id";
        public const string ErrorMessage = "ErrorMessage";
        /// <summary>
        /// Empty is a literal word, not an empty string.
        /// </summary>
        public const string Empty = "Empty";
        public const string ConnectionProfile = "ConnectionProfile";
        public const string Command = "Command";
        public const string Duration = "Duration";
        public const string Password = "Password";
        /// <summary>
        /// Holds the digit string "0" rather than a name; compare it as text.
        /// </summary>
        public const string DefaultEngineDateTime = "0";
        /// <summary>
        /// From here the XML_ prefix is dropped from the value, so XML_AllowDrop gives "AllowDrop".
        /// A few values break the capital-letter pattern: XML_Each "each", XML_Err_code "err_code",
        /// XML_Node "node", XML_NoNext "noNext", XML_Orgsqlstatus "orgsqlstatus", XML_Enable
        /// "enable" and XML_Count "count".
        /// </summary>
        public const string XML_AllowDrop = "AllowDrop";
        public const string XML_Datatypes = "Datatypes";
        public const string XML_Each = "each";
        public const string XML_DMLOverhead = "DMLOverhead";
        public const string XML_Commands = "Commands";
        /// <summary>
        /// XML_AdvancedOption, XML_CollectCriteria, XML_Gens, XML_SQLs, XML_Goal, XML_BestGen,
        /// XML_TimeslotRefSQL and XML_UserData hold the same text that ToString() gives for the
        /// matching Datatype members, for example Datatype.Gens and "Gens". The two stay equal only
        /// while neither side is renamed.
        /// </summary>
        public const string XML_AdvancedOption = "AdvancedOption";
        public const string XML_DayOfWeek = "DayOfWeek";
        public const string XML_CurrentEndTime = "CurrentEndTime";
        public const string XML_CurrentStartTime = "CurrentStartTime";
        public const string XML_DWDegreePct = "DWDegreePct";
        public const string XML_CollectedSQLID = "CollectedSQLID";
        public const string XML_BitmapProbabilityMethod = "BitmapProbabilityMethod";
        public const string XML_BestGen = "BestGen";
        public const string XML_ExecutionNo = "ExecutionNo";
        public const string XML_ExitDef = "ExitDef";
        public const string XML_ImprovedPlan = "ImprovedPlan";
        public const string XML_ImprovedDBMSXPlan = "ImprovedDBMSXPlan";
        public const string XML_ImprovedPlanStat = "ImprovedPlanStat";
        public const string XML_IdleMinute = "IdleMinute";
        public const string XML_Goal = "Goal";
        public const string XML_GenCounters = "GenCounters";
        public const string XML_Gens = "Gens";
        public const string XML_Gen = "Gen";
        public const string XML_Every = "Every";
        public const string XML_Err_code = "err_code";
        public const string XML_GAStarted = "GAStarted";
        public const string XML_FunctionalIndex = "FunctionalIndex";
        public const string XML_LastReviewedTime = "LastReviewedTime";
        public const string XML_Node = "node";
        public const string XML_NextStartTime = "NextStartTime";
        public const string XML_IsUserDefinedName = "IsUserDefinedName";
        /// <summary>
        /// Singular and plural forms are distinct names (Month/Months, MonthDay/MonthDays,
        /// WeekDay/WeekDays), so use the exact one the XML carries.
        /// </summary>
        public const string XML_Months = "Months";
        public const string XML_MonthDayInsteadOfMonthWeekDay = "MonthDayInsteadOfMonthWeekDay";
        public const string XML_MonthDay = "MonthDay";
        public const string XML_Month = "Month";
        public const string XML_MaxNumIndex = "MaxNumIndex";
        public const string XML_MaxLenCompositeIndex = "MaxLenCompositeIndex";
        public const string XML_LastEndTime = "LastEndTime";
        public const string XML_LastStartTime = "LastStartTime";
        public const string XML_MonthDays = "MonthDays";
        public const string XML_InitializeTime = "InitializeTime";
        public const string XML_IndexCompositeBTree = "IndexCompositeBTree";
        public const string XML_IndexCompositeBitmap = "IndexCompositeBitmap";
        public const string XML_IndexSingleBTree = "IndexSingleBTree";
        public const string XML_IndexSingleBitmap = "IndexSingleBitmap";
        public const string XML_IndexAll = "IndexAll";
        public const string XML_NoNext = "noNext";
        public const string XML_RangeMinute = "RangeMinute";
        public const string XML_ProgressGraphSetting = "ProgressGraphSetting";
        public const string XML_OracleMajorVersion = "OracleMajorVersion";
        public const string XML_RecentSorting = "RecentSorting";
        public const string XML_ResultTime = "ResultTime";
        public const string XML_NumTableToRecIdx = "NumTableToRecIdx";
        public const string XML_RunMode = "RunMode";
        public const string XML_ProcessDuration = "ProcessDuration";
        public const string XML_PlanStat = "PlanStat";
        public const string XML_PercentGoal = "PercentGoal";
        public const string XML_Orgsqlstatus = "orgsqlstatus";
        public const string XML_NumIndex = "NumIndex";
        public const string XML_SCPlanResumeAt = "SCPlanResumeAt";
        public const string XML_SQLTextShort = "SQLTextShort";
        public const string XML_SQLUsedAll = "SQLUsedAll";
        public const string XML_SearchTotal = "SearchTotal";
        public const string XML_StartTime = "StartTime";
        public const string XML_StartDate = "StartDate";
        public const string XML_StagnantDuration = "StagnantDuration";
        public const string XML_SourceSchema = "SourceSchema";
        public const string XML_SourceConnectionProfile = "SourceConnectionProfile";
        public const string XML_SinceLastImprove = "SinceLastImprove";
        public const string XML_SearchTimeCounters = "SearchTimeCounters";
        public const string XML_SearchDuration = "SearchDuration";
        public const string XML_ScheduleUsername = "ScheduleUsername";
        public const string XML_SchedulePassword = "SchedulePassword";
        public const string XML_ScheduleDef = "ScheduleDef";
        public const string XML_SQLKey = "SQLKey";
        public const string XML_SQLInfo = "SQLInfo";
        public const string XML_SQLImprovedUpdate = "SQLImprovedUpdate";
        public const string XML_SQLImprovedSelect = "SQLImprovedSelect";
        public const string XML_SQLImprovedInsert = "SQLImprovedInsert";
        public const string XML_SQLImprovedDelete = "SQLImprovedDelete";
        public const string XML_SQLImprovedAll = "SQLImprovedAll";
        public const string XML_SQLImprovedMerge = "SQLImprovedMerge";
        public const string XML_TimeslotRefSQL = "TimeslotRefSQL";
        public const string XML_TimeBasedCharts = "TimeBasedCharts";
        public const string XML_TimeBasedActualStat = "TimeBasedActualStat";
        public const string XML_TimeBasedProjection = "TimeBasedProjection";
        public const string XML_TableIndexes = "TableIndexes";
        public const string XML_Systemignoredtype = "systemignoredtype";
        /// <summary>
        /// This value keeps the UIA prefix, like the command names in UIAStringConsts, unlike the
        /// names around it.
        /// </summary>
        public const string XML_UIAClearVirtualIndex = "UIAClearVirtualIndex";
        public const string XML_ZoomPercent = "ZoomPercent";
        public const string XML_XML = "XML";
        public const string XML_WeekDays = "WeekDays";
        public const string XML_WeekDay = "WeekDay";
        public const string XML_Week = "Week";
        public const string XML_ErrPara = "ErrPara";
        public const string XML_EndDate = "EndDate";
        public const string XML_CreateTime = "CreateTime";
        public const string XML_CollectCriteria = "CollectCriteria";
        public const string XML_Enable = "enable";
        public const string XML_DetailsPurged = "DetailsPurged";
        public const string XML_Indexes = "Indexes";
        public const string XML_Linkup = "Linkup";
        public const string XML_Plan = "Plan";
        public const string XML_DBMSXPlan = "DBMSXPlan";
        public const string XML_Progress = "Progress";
        public const string XML_ScannedSQLs = "ScannedSQLs";
        public const string XML_ScannedSQL = "ScannedSQL";
        public const string XML_ShowAll = "ShowAll";
        public const string XML_UIaction = "UIaction";
        public const string XML_UserData = "UserData";
        public const string XML_SQLCounters = "SQLCounters";
        /// <summary>
        /// XML_SC_Userignored and XML_UserIgnored differ in the case of their values, "userignored"
        /// versus "UserIgnored", so a case-sensitive reader treats them as two names.
        /// </summary>
        public const string XML_SC_Userignored = "userignored";
        public const string XML_UserIgnored = "UserIgnored";
        public const string XML_Values = "Values";
        public const string XML_ActualPlan = "ActualPlan";
        public const string XML_SQLs = "SQLs";
        public const string XML_LastModified = "LastModified";
        public const string XML_Count = "count";

        /// <summary>
        /// Numbers kept as strings so they can go straight into XML text; the digits in each name
        /// repeat the value, so keep them in step if the value changes.
        /// </summary>
        public const string EACH_SQLS_20 = "20";
        public const string EACH_GENS_50 = "50";

    }
}
