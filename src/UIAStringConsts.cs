/*
 * Holds string constants used as text: schedule frequency words, stage names, index attribute
 * names, and command names with a UIA prefix. Each value is the literal text, so any code that
 * compares these strings depends on their exact case and spacing. Several values repeat across the
 * constant classes, for example ASC, BITMAP and UNIQUE in UIAGenDetailIdxMidUIConsts, and Linkup
 * in UIAXMLConsts.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public static class UIAStringConsts
    {
        /// <summary>
        /// The uppercase schedule words (DAILY, WEEKLY, MONTHLY, ONCE and the ON-prefixed ones) are
        /// split around the command block. Keep their case, since string equality in .NET is
        /// case-sensitive by default.
        /// </summary>
        public const string DAILY = "DAILY";
        public const string Consolidating = "Consolidating";
        public const string Collect = "Collect";
        public const string GA = "GA";
        public const string GenTable = "GenTable";
        public const string IgnoreByUser = "IgnoreByUser";
        public const string IndexColumn = "IndexColumn";
        public const string IndexTable = "IndexTable";
        /// <summary>
        /// Shares its name with the IndexCategory enum; inside this class the bare name means this
        /// constant, so code here that needs the enum must qualify it.
        /// </summary>
        public const string IndexCategory = "IndexCategory";
        public const string IndexID = "IndexID";
        public const string MONTHLY = "MONTHLY";
        public const string Manual = "Manual";
        public const string IndexCandidate = "IndexCandidate";
        public const string ONCE = "ONCE";
        public const string ONIDLE = "ONIDLE";
        public const string ONLOGON = "ONLOGON";
        public const string ONSTART = "ONSTART";
        public const string UIReady = "UIReady";

        /// <summary>
        /// Each constant in this block has a value equal to its own name, UIA prefix included.
        /// Several match UIACommand member names once the prefix is dropped, such as UIAScan and
        /// Scan, but nothing here links them.
        /// </summary>
        public const string UIASaveIndexingResultUserData = "UIASaveIndexingResultUserData";
        public const string UIALoadIndexingResultUserData = "UIALoadIndexingResultUserData";
        public const string UIAGetDDL = "UIAGetDDL";
        public const string UIAGetTablespaceList = "UIAGetTablespaceList";
        public const string UIAStopSchedule = "UIAStopSchedule";
        public const string UIASetSchedule = "UIASetSchedule";
        public const string UIAIndexingResultSummary = "UIAIndexingResultSummary";
        public const string UIALoadIndexingResultSQLDetail = "UIALoadIndexingResultSQLDetail";
        public const string UIAResetResult = "UIAResetResult";
        public const string UIAResetCollect = "UIAResetCollect";
        public const string UIAScan = "UIAScan";
        public const string UIAModifyAdviseCrit = "UIAModifyAdviseCrit";
        public const string UIAStartSchedule = "UIAStartSchedule";
        public const string UIASetSQLIgnore = "UIASetSQLIgnore";
        public const string UIAResume = "UIAResume";
        public const string UIAStartIndex = "UIAStartIndex";
        public const string UIASchedulerStartIndex = "UIASchedulerStartIndex";
        public const string UIADeleteSet = "UIADeleteSet";
        public const string UIALoadSetList = "UIALoadSetList";
        public const string UIALoadSQLDetail = "UIALoadSQLDetail";
        public const string UIAGetSGAGraph = "UIAGetSGAGraph";
        public const string UIAGetAWRSummary = "UIAGetAWRSummary";
        public const string UIAGetDayWorkload = "UIAGetDayWorkload";
        public const string UIAModifyCollectCrit = "UIAModifyCollectCrit";
        public const string UIAModifySetName = "UIAModifySetName";
        public const string UIANewSet = "UIANewSet";
        public const string UIALoadSet = "UIALoadSet";
        public const string UIAStartCollect = "UIAStartCollect";
        public const string UIAGetCriteriaValueList = "UIAGetCriteriaValueList";
        public const string UIAGetCriteriaKeyValueList = "UIAGetCriteriaKeyValueList";
        public const string UIASaveUserData = "UIASaveUserData";


        public const string WEEKLY = "WEEKLY";
        public const string Validating = "Validating";
        public const string Done = "Done";
        /// <summary>
        /// Ordinal words FIRST to FOURTH plus LAST, in uppercase like the schedule words.
        /// </summary>
        public const string FIRST = "FIRST";
        public const string LAST = "LAST";
        public const string FOURTH = "FOURTH";
        public const string Linkup = "Linkup";
        public const string PI = "PI";
        public const string THIRD = "THIRD";
        public const string NoBitmap = "NoBitmap";
        public const string SECOND = "SECOND";
        public const string AWR = "AWR";
        public const string AutoDetect = "AutoDetect";
        /// <summary>
        /// The value contains a space (SQL Area) that the name lacks.
        /// </summary>
        public const string SQLArea = "SQL Area";
        /// <summary>
        /// The TC_ prefix is in the name only; the value is just Uniqueness.
        /// </summary>
        public const string TC_Uniqueness = "Uniqueness";
        public const string EnsureEnds = ".";

        /// <summary>
        /// DESC here has no leading space, unlike UIAGenDetailIdxMidUIConsts.DESC. Pick the one
        /// that fits how the text is joined: "COL" + " DESC", or a separator added by the caller.
        /// </summary>
        public const string DESC = "DESC";
        public const string ASC = "ASC";
        public const string BITMAP = "BITMAP";
        public const string UNIQUE = "UNIQUE";
        public const string IndexType = "IndexType";
        public const string IndexName = "IndexName";
        public const string User = "User";
        public const string None = "None";


    }
}
