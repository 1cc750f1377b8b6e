/*
 * Converts between this program's enums and their string forms, and builds user-facing status text
 * from workload set states. Most pairs are switch tables over private constants, so a From method
 * and its matching To method share one spelling; Enum.Parse reads SetState, SQLState, RunMode and
 * SystemIgnore by member name. The switch-based methods never throw on unknown input: they fall
 * back to an empty string, a None member or the enum's default. The message methods build on one
 * another: StateMessage calls ToStateMessage, ToStatusMessage, EnsureFullstop and
 * DateTimeRelativeToNow, ToStatusMessage calls ToStateMessage, and ToStateMessage calls
 * ToDisplayText. The only shared state is static string fields, set once when the class is
 * initialized.
 */
using Quest.Tuning.SQLWorkload;
using System;
using System.Globalization;
using System.Threading;

namespace Quest.Tuning.Oracle.UIA
{
    /// <summary>
    /// This class deals with ds <-> string conversion
    /// </summary>
    public static class UIAString
    {
        #region Public Attributes

        /// <summary>
        /// Public, non-readonly strings copied from rcUIA once, when the class is first
        /// initialized. Reading them later does not go back to rcUIA, and any code can assign them
        /// new text.
        /// </summary>
        public static string Z_DefaultNewWorkloadName = rcUIA.NewSQLWorkload;
        public static string Z_DefaultWorkloadName = rcUIA.SQLWorkload;

        public static string Z_WarnResetToModifyCriteria = rcUIA.YouAreAboutToResetTheSQLWorkloadToModifyCo;

        public static string Z_WarnRecollect = rcUIA.YouAreAboutToReCollectTheSQLWorkloadWithTh;

        public static string Z_Bitmap_Desc_Autodetect = rcUIA.AutoDetectAutomaticallyDistributeBasedOnTh;

        public static string Z_Bitmap_Desc_Userdefined = rcUIA.UserDefinedDistributeBasedOnMyInputOnTheNa;

        public static string Z_Bitmap_Desc_NoBitmapDoNotRecommendAnyBitmapIndexesForMe = rcUIA.NoBitmapDoNotRecommendAnyBitmapIndexesForM;

        /// <summary>
        /// Verbatim literal, so the backslash is kept. This is RTF's line control word; the
        /// trailing space ends the control word so it does not merge with the text that follows.
        /// </summary>
        public static string Z_RTF_Linebreak = @" \line ";

        /// <summary>
        /// Stored forms of BitmapProbabilityType and UserIgnore values. The To methods compare
        /// against them with exact, case-sensitive matching, so "autodetect" in lower case is not
        /// recognised.
        /// </summary>
        private const string Z_AutoDetect = "AutoDetect";
        private const string Z_IgnoreByUser = "IgnoreByUser";
        private const string Z_NoBitmap = "NoBitmap";
        private const string Z_None = "None";
        private const string Z_User = "User";

        /// <summary>
        /// Schedule-mode and week keywords. From and To for WindowsScheduleMode and Week, and
        /// ArgumentFrom, share these spellings.
        /// </summary>
        private const string Z_WS_DAILY = "DAILY";
        private const string Z_WS_WEEKLY = "WEEKLY";
        private const string Z_WS_MONTHLY = "MONTHLY";
        private const string Z_WS_ONSTART = "ONSTART";
        private const string Z_WS_ONLOGON = "ONLOGON";
        private const string Z_WS_ONIDLE = "ONIDLE";
        private const string Z_WS_ONCE = "ONCE";
        private const string Z_WS_FIRST = "FIRST";
        private const string Z_WS_SECOND = "SECOND";
        private const string Z_WS_THIRD = "THIRD";
        private const string Z_WS_FOURTH = "FOURTH";
        private const string Z_WS_LAST = "LAST";

        /// <summary>
        /// Display texts for StateMessage, read from rcUIA once at class initialization, like the
        /// public fields above. The sleeping text and the running-until text are passed to
        /// String.Format with a time from DateTimeRelativeToNow.
        /// </summary>
        private static string Z_IndexSearchNotRunningPressStartToRun = rcUIA.IndexSearchIsNotRunningPressStartToRun;
        private static string Z_IndexSearchNotRunningPressScheduleToRun = rcUIA.IndexSearchIsNotRunningPressScheduleToActi;
        private static string Z_IndexSearchProcessStartRunning = rcUIA.IndexSearchIsRunningPressStopToPauseStop;
        private static string Z_IndexSearchProcessScheduleRunning = rcUIA.ScheduledIndexSearchIsRunning;
        private static string Z_IndexSearchProcessScheduleRunningUntil = rcUIA.ScheduledIndexSearchIsRunningUntilX0;
        private static string Z_IndexSearchProcessSleeping = rcUIA.IndexSearchScheduledToRunNextAtX0;
        private static string Z_IndexSearchProcessEndBySchedule = rcUIA.ScheduledIndexSearchHasReachedItsDefinedEn;
        /// <summary>
        /// This is a single space, not an empty string. In StateMessage a non-empty search text
        /// becomes processText, so BeginningOrEnding shows a blank text instead of falling back to
        /// ToStateMessage.
        /// </summary>
        private static string Z_BeginningOrEnding = " ";
        private static string Z_Stopping = rcUIA.Stopping;

        /// <summary>
        /// Command names used by From(UIACommand) and ToUIACommand. Each constant appears in both
        /// switches, so editing one value changes the text in both directions at once. Several
        /// names differ from their enum members; for example, GetSQLDetails is written as
        /// UIALoadSQLDetail.
        /// </summary>
        private const string Z_UIReady = "UIReady";
        private const string Z_UIALoadIndexingResultUserData = "UIALoadIndexingResultUserData";
        private const string Z_UIASaveIndexingResultUserData = "UIASaveIndexingResultUserData";
        private const string Z_UIAGetTablespaceList = "UIAGetTablespaceList";
        private const string Z_UIAGetDDL = "UIAGetDDL";
        private const string Z_Linkup = "Linkup";
        private const string Z_UIASetSchedule = "UIASetSchedule";
        private const string Z_UIAStopSchedule = "UIAStopSchedule";
        private const string Z_UIALoadIndexingResultSQLDetail = "UIALoadIndexingResultSQLDetail";
        private const string Z_UIAIndexingResultSummary = "UIAIndexingResultSummary";
        private const string Z_UIAModifyAdviseCrit = "UIAModifyAdviseCrit";
        private const string Z_UIAScan = "UIAScan";
        private const string Z_UIAResetCollect = "UIAResetCollect";
        private const string Z_UIAResetResult = "UIAResetResult";
        private const string Z_UIASetSQLIgnore = "UIASetSQLIgnore";
        private const string Z_UIAStartSchedule = "UIAStartSchedule";
        private const string Z_UIASchedulerStartIndex = "UIASchedulerStartIndex";
        private const string Z_UIAStartIndex = "UIAStartIndex";
        private const string Z_UIAResume = "UIAResume";
        private const string Z_UIALoadSQLDetail = "UIALoadSQLDetail";
        private const string Z_UIALoadSetList = "UIALoadSetList";
        private const string Z_UIADeleteSet = "UIADeleteSet";
        private const string Z_UIAModifySetName = "UIAModifySetName";
        private const string Z_UIAModifyCollectCrit = "UIAModifyCollectCrit";
        private const string Z_UIAGetDayWorkload = "UIAGetDayWorkload";
        private const string Z_UIAGetAWRSummary = "UIAGetAWRSummary";
        private const string Z_UIAGetSGAGraph = "UIAGetSGAGraph";
        private const string Z_UIAGetCriteriaKeyValueList = "UIAGetCriteriaKeyValueList";
        private const string Z_UIAGetCriteriaValueList = "UIAGetCriteriaValueList";
        private const string Z_UIAStartCollect = "UIAStartCollect";
        private const string Z_UIALoadSet = "UIALoadSet";
        private const string Z_UIANewSet = "UIANewSet";
        private const string Z_UIAClearVirtualIndex = "UIAClearVirtualIndex";
        private const string Z_UIASaveUserData = "UIASaveUserData";
        
        /// <summary>
        /// Public column-name constants. The uniqueness column is spelled "Uniqueness", without the
        /// Index prefix the others carry.
        /// </summary>
        public const string C_TableColumn_IndexID = "IndexID";
        public const string C_TableColumn_IndexName = "IndexName";
        public const string C_TableColumn_IndexCategory = "IndexCategory";
        public const string C_TableColumn_IndexTable = "IndexTable";
        public const string C_TableColumn_IndexColumn = "IndexColumn";
        public const string C_TableColumn_IndexType = "IndexType";
        public const string C_TableColumn_IndexUniqueness = "Uniqueness";
        #endregion Public Attributes
        #region Public Methods

        /// <summary>
        /// Maps a command to its name through the constants above. UIACommand.None, and any member
        /// not listed, gives an empty string, which ToUIACommand turns back into None. Example:
        /// SaveGenUserData gives UIASaveIndexingResultUserData, and ToUIACommand of that text gives
        /// SaveGenUserData again.
        /// </summary>
        public static string From(UIACommand aTLabUIActions)
        {
            switch (aTLabUIActions)
            {
                case UIACommand.NewSet:
                    return Z_UIANewSet;

                case UIACommand.LoadSet:
                    return Z_UIALoadSet;

                case UIACommand.StartCollect:
                    return Z_UIAStartCollect;

                case UIACommand.GetCriteriaValueList:
                    return Z_UIAGetCriteriaValueList;

                case UIACommand.GetCriteriaKeyValueList:
                    return Z_UIAGetCriteriaKeyValueList;

                case UIACommand.GetDayWorkload:
                    return Z_UIAGetDayWorkload;

                case UIACommand.GetAWRSummary:
                    return Z_UIAGetAWRSummary;

                case UIACommand.GetSGAGraph:
                    return Z_UIAGetSGAGraph;

                case UIACommand.ModifyCollectCriteria:
                    return Z_UIAModifyCollectCrit;

                case UIACommand.ModifySetName:
                    return Z_UIAModifySetName;

                case UIACommand.DeleteSet:
                    return Z_UIADeleteSet;

                case UIACommand.LoadSetList:
                    return Z_UIALoadSetList;

                case UIACommand.GetSQLDetails:
                    return Z_UIALoadSQLDetail;

                case UIACommand.Resume:
                    return Z_UIAResume;

                case UIACommand.StartIndex:
                    return Z_UIAStartIndex;

                case UIACommand.StartSchedule:
                    return Z_UIAStartSchedule;

                case UIACommand.SchedulerStartIndex:
                    return Z_UIASchedulerStartIndex;

                case UIACommand.IgnoreSQLs:
                    return Z_UIASetSQLIgnore;

                case UIACommand.ResetCollect:
                    return Z_UIAResetCollect;

                case UIACommand.ResetResult:
                    return Z_UIAResetResult;

                case UIACommand.Scan:
                    return Z_UIAScan;

                case UIACommand.ModifyAdviseCriteria:
                    return Z_UIAModifyAdviseCrit;

                // Result commands use IndexingResult wording: LoadGenSummary becomes
                // UIAIndexingResultSummary and LoadGenSQLDetail becomes
                // UIALoadIndexingResultSQLDetail.
                case UIACommand.LoadGenSummary:
                    return Z_UIAIndexingResultSummary;

                case UIACommand.LoadGenSQLDetail:
                    return Z_UIALoadIndexingResultSQLDetail;

                case UIACommand.SetSchedule:
                    return Z_UIASetSchedule;

                case UIACommand.Linkup:
                    return Z_Linkup;

                case UIACommand.GetDDL:
                    return Z_UIAGetDDL;

                case UIACommand.GetTablespaceList:
                    return Z_UIAGetTablespaceList;

                case UIACommand.SaveGenUserData:
                    return Z_UIASaveIndexingResultUserData;

                case UIACommand.LoadGenUserData:
                    return Z_UIALoadIndexingResultUserData;

                case UIACommand.UIReady:
                    return Z_UIReady;

                case UIACommand.StopSchedule:
                    return Z_UIAStopSchedule;

                case UIACommand.ClearVirtualIndex:
                    return Z_UIAClearVirtualIndex;

                case UIACommand.SaveUserData:
                    return Z_UIASaveUserData;

                default:
                    return "";
            }
        }
        /// <summary>
        /// Inverse of From(UIACommand). Matching is exact and case-sensitive. A null, empty or
        /// unknown name falls through every case and returns UIACommand.None, so callers get None
        /// instead of an exception.
        /// </summary>
        public static UIACommand ToUIACommand(string str)
        {
            switch (str)
            {
                case Z_UIANewSet:
                    return UIACommand.NewSet;

                case Z_UIALoadSet:
                    return UIACommand.LoadSet;

                case Z_UIAStartCollect:
                    return UIACommand.StartCollect;

                case Z_UIAGetCriteriaValueList:
                    return UIACommand.GetCriteriaValueList;

                case Z_UIAGetCriteriaKeyValueList:
                    return UIACommand.GetCriteriaKeyValueList;

                case Z_UIAGetDayWorkload:
                    return UIACommand.GetDayWorkload;

                case Z_UIAGetAWRSummary:
                    return UIACommand.GetAWRSummary;

                case Z_UIAGetSGAGraph:
                    return UIACommand.GetSGAGraph;

                case Z_UIAModifyCollectCrit:
                    return UIACommand.ModifyCollectCriteria;

                case Z_UIAModifySetName:
                    return UIACommand.ModifySetName;

                case Z_UIADeleteSet:
                    return UIACommand.DeleteSet;

                case Z_UIALoadSetList:
                    return UIACommand.LoadSetList;

                case Z_UIALoadSQLDetail:
                    return UIACommand.GetSQLDetails;

                case Z_UIAResume:
                    return UIACommand.Resume;

                case Z_UIAStartIndex:
                    return UIACommand.StartIndex;

                case Z_UIAStartSchedule:
                    return UIACommand.StartSchedule;

                case Z_UIASchedulerStartIndex:
                    return UIACommand.SchedulerStartIndex;

                case Z_UIASetSQLIgnore:
                    return UIACommand.IgnoreSQLs;

                case Z_UIAResetCollect:
                    return UIACommand.ResetCollect;

                case Z_UIAResetResult:
                    return UIACommand.ResetResult;

                case Z_UIAScan:
                    return UIACommand.Scan;

                case Z_UIAModifyAdviseCrit:
                    return UIACommand.ModifyAdviseCriteria;

                case Z_UIAIndexingResultSummary:
                    return UIACommand.LoadGenSummary;

                case Z_UIALoadIndexingResultSQLDetail:
                    return UIACommand.LoadGenSQLDetail;

                case Z_UIASetSchedule:
                    return UIACommand.SetSchedule;

                case Z_UIAStopSchedule:
                    return UIACommand.StopSchedule;

                case Z_Linkup:
                    return UIACommand.Linkup;

                case Z_UIAGetDDL:
                    return UIACommand.GetDDL;

                case Z_UIAGetTablespaceList:
                    return UIACommand.GetTablespaceList;

                case Z_UIASaveIndexingResultUserData:
                    return UIACommand.SaveGenUserData;

                case Z_UIALoadIndexingResultUserData:
                    return UIACommand.LoadGenUserData;

                case Z_UIReady:
                    return UIACommand.UIReady;

                case Z_UIAClearVirtualIndex:
                    return UIACommand.ClearVirtualIndex;

                case Z_UIASaveUserData:
                    return UIACommand.SaveUserData;
            }

            return UIACommand.None;
        }
        /// <summary>
        /// Auto, User and NoBitmap get their stored names. None and any other value give an empty
        /// string, which ToBitmapProbabilityType maps back to None, so None round-trips as well.
        /// </summary>
        public static string From(BitmapProbabilityType bitmapProbabilityType)
        {
            switch (bitmapProbabilityType)
            {
                case BitmapProbabilityType.Auto:
                    return Z_AutoDetect;

                case BitmapProbabilityType.User:
                    return Z_User;

                case BitmapProbabilityType.NoBitmap:
                    return Z_NoBitmap;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact match against the three stored names. Anything else, including null and the empty
        /// string, yields BitmapProbabilityType.None.
        /// </summary>
        public static BitmapProbabilityType ToBitmapProbabilityType(string value)
        {
            switch (value)
            {
                case Z_AutoDetect:
                    return BitmapProbabilityType.Auto;

                case Z_User:
                    return BitmapProbabilityType.User;

                case Z_NoBitmap:
                    return BitmapProbabilityType.NoBitmap;

                default:
                    return BitmapProbabilityType.None;
            }
        }

        /// <summary>
        /// Returns localized display text for a SQL state; it does not parse anything. NotValidated
        /// shows as empty, while ReadyForValidation shows rcUIA's NotValidated text. Unlisted
        /// values also give an empty string.
        /// </summary>
        public static string ToSQLState(SQLState aSQLState)
        {
            switch (aSQLState)
            {
                case SQLState.NotValidated:
                    return "";

                case SQLState.Valid:
                    return rcUIA.Valid;

                case SQLState.ValidWithConversion:
                    return rcUIA.ValidWithConversion;

                case SQLState.Invalid:
                    return rcUIA.Invalid;

                case SQLState.HasPlan:
                    return rcUIA.HasPlan;

                case SQLState.ReadyForValidation:
                    return rcUIA.NotValidated;

                default:
                    return "";
            }
        }

        /// <summary>
        /// Every value not listed, WindowsScheduleMode.NONE included, becomes ONCE. The round trip
        /// is therefore not symmetric: ToWindowsScheduleMode(From(NONE)) returns ONCE.
        /// </summary>
        public static string From(WindowsScheduleMode mode)
        {
            switch (mode)
            {
                case WindowsScheduleMode.DAILY:
                    return Z_WS_DAILY;

                case WindowsScheduleMode.WEEKLY:
                    return Z_WS_WEEKLY;

                case WindowsScheduleMode.MONTHLY:
                    return Z_WS_MONTHLY;

                case WindowsScheduleMode.ONSTART:
                    return Z_WS_ONSTART;

                case WindowsScheduleMode.ONLOGON:
                    return Z_WS_ONLOGON;

                case WindowsScheduleMode.ONIDLE:
                    return Z_WS_ONIDLE;

                default:
                    return Z_WS_ONCE;
            }
        }

        /// <summary>
        /// Unlisted values, Week.NONE included, fall back to FIRST, so a week keyword is always
        /// produced. ArgumentFrom returns an empty string for the same input instead.
        /// </summary>
        public static string From(Week wk)
        {
            switch (wk)
            {
                case Week.FIRST:
                    return Z_WS_FIRST;

                case Week.SECOND:
                    return Z_WS_SECOND;

                case Week.THIRD:
                    return Z_WS_THIRD;

                case Week.FOURTH:
                    return Z_WS_FOURTH;

                case Week.LAST:
                    return Z_WS_LAST;

                default:
                    return Z_WS_FIRST;
            }
        }

        /// <summary>
        /// None and IgnoreByUser map to their stored names. Any other value returns an empty
        /// string, which ToIgnore turns into default(UserIgnore).
        /// </summary>
        public static string From(UserIgnore aSource)
        {
            switch (aSource)
            {
                case UserIgnore.None:
                    return Z_None;

                case UserIgnore.IgnoreByUser:
                    return Z_IgnoreByUser;
            }

            return "";
        }

        /// <summary>
        /// Stores the member name from Enum.ToString, and ToSystemIgnore reads it back with
        /// Enum.Parse. A value with no named member is written as its number, which Enum.Parse also
        /// accepts.
        /// </summary>
        public static string From(SystemIgnore aSource)
        {
            return aSource.ToString();
        }

        /// <summary>
        /// Unmatched text, including null and empty, returns default(UserIgnore), the enum's zero
        /// value, rather than throwing.
        /// </summary>
        public static UserIgnore ToIgnore(string value)
        {
            switch (value)
            {
                case Z_None:
                    return UserIgnore.None;

                case Z_IgnoreByUser:
                    return UserIgnore.IgnoreByUser;
            }

            return default(UserIgnore);
        }

        /// <summary>
        /// Enum.Parse matches member names case-sensitively and also accepts numeric text; for
        /// example, "12" gives (SystemIgnore)12 even when no member has that value. Unknown names,
        /// empty or whitespace-only text, and null raise ArgumentException or its subclass
        /// ArgumentNullException, which is caught here to return NotToBeIgnored.
        /// </summary>
        public static SystemIgnore ToSystemIgnore(string value)
        {
            try
            {
                return (SystemIgnore)Enum.Parse(typeof(SystemIgnore), value);
            }
            catch (ArgumentException)
            {
                return SystemIgnore.NotToBeIgnored;
            }
        }

        /// <summary>
        /// Same parse-or-fallback pattern as ToSystemIgnore, falling back to SQLState.NotValidated.
        /// An unrecognised status therefore shows as empty text through ToSQLState.
        /// </summary>
        public static SQLState ToSQLStatus(string value)
        {
            try
            {
                return (SQLState)Enum.Parse(typeof(SQLState), value);
            }
            catch (ArgumentException)
            {
                return SQLState.NotValidated;
            }
        }

        /// <summary>
        /// Parses a SetState name. Unknown, empty or null text gives SetState.None, which
        /// ToDisplayText, ToStateMessage and ToStatusMessage all render as an empty string.
        /// </summary>
        public static SetState ToState(string value)
        {
            try
            {
                return (SetState)Enum.Parse(typeof(SetState), value);
            }
            catch (ArgumentException)
            {
                return SetState.None;
            }
        }

        /// <summary>
        /// Groups detailed states into one broad text each. Every error variant, the
        /// StillScheduling ones included, shares one error message, and the pausing, paused and
        /// running phases each share one. SCAllFilled reads as ready to run, while TLAllFilled and
        /// ICAllFilled count as running. States not listed, such as SetState.None, keep the empty
        /// starting value.
        /// </summary>
        public static string ToDisplayText(SetState aSetState)
        {
            string _RetVal = string.Empty;

            switch (aSetState)
            {
                case SetState.SCErrorFillingSQL:
                case SetState.SCErrorFillingPlan:
                case SetState.SCErrorFillingPlanStillScheduling:
                case SetState.TLErrorFillingTable:
                case SetState.TLErrorFillingTableStillScheduling:
                case SetState.ICErrorFillingIndexCandidates:
                case SetState.ICErrorFillingIndexCandidatesStillScheduling:
                case SetState.GAErrorFillingIndexes:
                case SetState.GAErrorFillingIndexesStillScheduling:
                    _RetVal = rcUIA.ErrorOccurredDuringIndexSearch;
                    break;

                case SetState.SCPausingPlan:
                case SetState.TLPausingTable:
                case SetState.ICPausingIndexCandidates:
                case SetState.GAPausingIndexes:
                    _RetVal = rcUIA.IndexSearchIsPausing;
                    break;

                case SetState.SCPausedPlan:
                case SetState.TLPausedTable:
                case SetState.ICPausedIndexCandidates:
                case SetState.GAPausedIndexes:
                    _RetVal = rcUIA.IndexSearchIsPaused;
                    break;

                case SetState.SCAllFilled:
                    _RetVal = rcUIA.IndexSearchIsReadyToRun;
                    break;

                case SetState.SCFillingSQL:
                case SetState.SCFillingPlan:
                case SetState.TLAllFilled:
                case SetState.TLFillingTable:
                case SetState.ICAllFilled:
                case SetState.ICFillingIndexCandidates:
                case SetState.GAFillingIndexes:
                    _RetVal = rcUIA.IndexSearchIsRunning;
                    break;

                case SetState.SCScheduled:
                    _RetVal = rcUIA.ScheduledIndexSearch;
                    break;

                case SetState.SCAbortedSQL:
                    _RetVal = rcUIA.AbortedSQLCollection;
                    break;

                case SetState.SCAbortingSQL:
                    _RetVal = rcUIA.DisplayText_AbortingSQLCollection;
                    break;

                case SetState.SetupCriteria:
                    _RetVal = rcUIA.SettingUpSQLCollectionCriteria;
                    break;

                case SetState.SetupSource:
                    _RetVal = rcUIA.SettingUpSQLWorkloadSource;
                    break;

                case SetState.SCRestarted:
                    _RetVal = rcUIA.IndexSearchResultsCleared;
                    break;

                case SetState.SCErrorResetCollect:
                    _RetVal = rcUIA.ErrorOccurredWhileResettingCollectedSQL;
                    break;

                case SetState.SCErrorResetResult:
                    _RetVal = rcUIA.ErrorOccurredWhileResetingIndexSearchResults;
                    break;

                case SetState.SCResettingCollect:
                    _RetVal = rcUIA.ResettingCollectedSQL;
                    break;

                case SetState.SCResettingResult:
                    _RetVal = rcUIA.ResetingIndexSearchResults;
                    break;
            }

            return _RetVal;
        }

        /// <summary>
        /// Parses a RunMode name with the same fallback rules as ToSystemIgnore, returning
        /// RunMode.None on failure.
        /// </summary>
        public static RunMode ToRunMode(string value)
        {
            try
            {
                return (RunMode)Enum.Parse(typeof(RunMode), value);
            }
            catch (ArgumentException)
            {
                return RunMode.None;
            }
        }

        /// <summary>
        /// Exact upper-case match only. For example, "first" or null gives Week.NONE.
        /// </summary>
        public static Week ToWeek(string value)
        {
            switch (value)
            {
                case Z_WS_FIRST:
                    return Week.FIRST;

                case Z_WS_SECOND:
                    return Week.SECOND;

                case Z_WS_THIRD:
                    return Week.THIRD;

                case Z_WS_FOURTH:
                    return Week.FOURTH;

                case Z_WS_LAST:
                    return Week.LAST;

                default:
                    return Week.NONE;
            }
        }

        /// <summary>
        /// Unlike From(WindowsScheduleMode), ONCE is matched explicitly here, and unknown text maps
        /// to NONE rather than ONCE.
        /// </summary>
        public static WindowsScheduleMode ToWindowsScheduleMode(string value)
        {
            switch (value)
            {
                case Z_WS_DAILY:
                    return WindowsScheduleMode.DAILY;

                case Z_WS_WEEKLY:
                    return WindowsScheduleMode.WEEKLY;

                case Z_WS_MONTHLY:
                    return WindowsScheduleMode.MONTHLY;

                case Z_WS_ONSTART:
                    return WindowsScheduleMode.ONSTART;

                case Z_WS_ONLOGON:
                    return WindowsScheduleMode.ONLOGON;

                case Z_WS_ONIDLE:
                    return WindowsScheduleMode.ONIDLE;

                case Z_WS_ONCE:
                    return WindowsScheduleMode.ONCE;

                default:
                    return WindowsScheduleMode.NONE;
            }
        }

        /// <summary>
        /// Only upper-case UNIQUE and BITMAP are recognised. An empty string maps to itHash, while
        /// null and any other text, such as "unique", give TIndexType.None.
        /// </summary>
        public static TIndexType ToIndexType(string s)
        {
            switch (s)
            {
                case "UNIQUE":
                    return TIndexType.itUnique;

                case "BITMAP":
                    return TIndexType.itBitMap;

                case "":
                    return TIndexType.itHash;
            }

            return TIndexType.None;
        }

        /// <summary>
        /// Only upper-case ASC and DESC are recognised. Null, empty or other text yields coNone.
        /// </summary>
        public static TColumnOrder ToColumnOrder(string s)
        {
            switch (s)
            {
                case "ASC":
                    return TColumnOrder.coASC;

                case "DESC":
                    return TColumnOrder.coDESC;
            }

            return TColumnOrder.coNone;
        }

        /// <summary>
        /// Splits an interval text on SQLWorkloadString.Y_HYPHEN, drops empty pieces and returns
        /// the first two. With fewer than two pieces, both outputs stay null; extra pieces are
        /// ignored. Example: with separator S, "aSbSc" gives from "a" and to "b", while "Sb" leaves
        /// one piece, so both stay null. A null source throws NullReferenceException at Split.
        /// </summary>
        public static void FromTimeIntervalString(string source, out string from, out string to)
        {
            from = null;
            to = null;

            var _s = source.Split(new string[] { SQLWorkloadString.Y_HYPHEN }, StringSplitOptions.RemoveEmptyEntries);
            if (_s.Length >= 2)
            {
                from = _s[0];
                to = _s[1];
            }
        }

        /// <summary>
        /// Fixed, non-localized source labels; ParsingSchema is shown as PI. Any other value gives
        /// an empty string.
        /// </summary>
        public static string TextFrom(CollectSource aSource)
        {
            switch (aSource)
            {
                case CollectSource.AWR:
                    return "AWR";

                case CollectSource.ParsingSchema:
                    return "PI";

                case CollectSource.SQLArea:
                    return "SQL Area";

                case CollectSource.Manual:
                    return "Manual";
            }

            return "";
        }

        /// <summary>
        /// Localized label for a user-ignore flag, which DisplayTextToIgnore reverses. Unlisted
        /// values give an empty string.
        /// </summary>
        public static string ToDisplayText(UserIgnore ignore)
        {
            switch (ignore)
            {
                case UserIgnore.None:
                    return rcUIA.InUse;

                case UserIgnore.IgnoreByUser:
                    return rcUIA.MarkedAsIgnoreByUser;
            }

            return "";
        }

        /// <summary>
        /// Compares with ordinal equality against rcUIA texts read at call time, so only text
        /// produced by ToDisplayText under the same resources matches. Anything else, null
        /// included, returns default(UserIgnore).
        /// </summary>
        public static UserIgnore DisplayTextToIgnore(string s)
        {
            if (s == rcUIA.InUse)
                return UserIgnore.None;

            if (s == rcUIA.MarkedAsIgnoreByUser)
                return UserIgnore.IgnoreByUser;

            return default(UserIgnore);
        }

        /// <summary>
        /// Same keywords as From(Week), but Week.NONE and unlisted values give an empty string
        /// instead of FIRST.
        /// </summary>
        public static string ArgumentFrom(Week week)
        {
            switch (week)
            {
                case Week.FIRST:
                    return Z_WS_FIRST;

                case Week.SECOND:
                    return Z_WS_SECOND;

                case Week.THIRD:
                    return Z_WS_THIRD;

                case Week.FOURTH:
                    return Z_WS_FOURTH;

                case Week.LAST:
                    return Z_WS_LAST;
            }

            return "";
        }

        /// <summary>
        /// Writes the Goal member name via Enum.ToString.
        /// </summary>
        public static string From(Goal goal)
        {
            return goal.ToString();
        }

        /// <summary>
        /// Formats a time for messages. When nextStart falls on today's local date, only the short
        /// time is returned; otherwise the short date and short time are passed as the first and
        /// second format arguments to rcUIA._01. Both parts follow the current culture's short
        /// patterns.
        /// </summary>
        public static string DateTimeRelativeToNow(DateTime nextStart)
        {
            DateTimeFormatInfo fInfo = Thread.CurrentThread.CurrentCulture.DateTimeFormat;

            // The comparison is by calendar date only, so a time earlier today still shows without
            // a date.
            if (nextStart.Date == DateTime.Now.Date)
            {
                //return today
                return nextStart.ToShortTimeString();
            }
            else
            {
                return string.Format(rcUIA._01 , nextStart.ToShortDateString(), nextStart.ToShortTimeString());
            }
        }

        /// <summary>
        /// Phase-specific wording for a state. StateMessage uses it for error text, and
        /// ToStatusMessage uses it for the paused, pausing and error states it lists. Running and
        /// filled states, and anything unlisted, return an empty string.
        /// </summary>
        public static string ToStateMessage(SetState state)
        {
            switch (state)
            {
                case SetState.SCAbortedSQL:
                    return rcUIA.SQLCollectionAborted;

                case SetState.SCAbortingSQL:
                    return rcUIA.StateMsg_AbortingSQLCollection;

                case SetState.SCPausingPlan:
                    return rcUIA.PausingSQLValidation;

                case SetState.SCPausedPlan:
                    return rcUIA.SQLValidationPaused;

                case SetState.TLPausingTable:
                    return rcUIA.PausingTableDataInitialization;

                case SetState.TLPausedTable:
                    return rcUIA.TableDataInitializationPaused;

                case SetState.ICPausingIndexCandidates:
                    return rcUIA.PausingIndexDataInitialization;

                case SetState.ICPausedIndexCandidates:
                    return rcUIA.IndexDataInitializationPaused;

                case SetState.GAPausingIndexes:
                    return rcUIA.PausingImprovementSearch;

                case SetState.GAPausedIndexes:
                    return rcUIA.ImprovementSearchPaused;

                // SQL filling errors and plan errors, including the StillScheduling plan variant,
                // share one collection-error message.
                case SetState.SCErrorFillingSQL:
                case SetState.SCErrorFillingPlan:
                case SetState.SCErrorFillingPlanStillScheduling:
                    return rcUIA.ErrorEncounteredWhileCollectingSQL;

                case SetState.SCErrorResetCollect:
                case SetState.SCErrorResetResult:
                    // Reset errors have no separate wording here; ToDisplayText supplies the
                    // resetting-error text.
                    return ToDisplayText(state);

                case SetState.TLErrorFillingTable:
                case SetState.TLErrorFillingTableStillScheduling:
                    return rcUIA.ErrorEncounteredWhileInitializingTable;

                case SetState.ICErrorFillingIndexCandidates:
                case SetState.ICErrorFillingIndexCandidatesStillScheduling:
                    return rcUIA.ErrorEncounteredWhileInitializingIndex;

                case SetState.GAErrorFillingIndexes:
                case SetState.GAErrorFillingIndexesStillScheduling:
                    return rcUIA.ErrorEncounteredWhileSearchingForImprovement;

                case SetState.SCFillingSQL:
                case SetState.SCAllFilled:
                case SetState.SCFillingPlan:
                case SetState.TLAllFilled:
                case SetState.TLFillingTable:
                case SetState.ICAllFilled:
                case SetState.ICFillingIndexCandidates:
                case SetState.GAFillingIndexes:
                    // Running and filled states have no state message, so StateMessage relies on
                    // the search text or on ToStatusMessage for them.
                    return "";

                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds the status-bar line in two steps. The first switch returns at once for its listed
        /// paused, pausing and error states; for running states it records whether progress exists
        /// and picks a fallback text. If progress is present, its Type and Stage choose the
        /// message, usually with Percent filled in; otherwise the fallback is returned. Example:
        /// ICFillingIndexCandidates with null progress returns InitializingIndexData; with Type
        /// "IndexCandidate" and Percent 40, it returns InitializingIndexData0Completed formatted
        /// with 40.
        /// </summary>
        public static string ToStatusMessage(SetState state, Oracle.Common.Progress progress)
        {
            bool _HasProgress = false;
            string _RetVal = "";

            switch (state)
            {
                case SetState.SCErrorFillingSQL:
                case SetState.SCAbortingSQL:
                case SetState.SCAbortedSQL:
                case SetState.SCPausedPlan:
                case SetState.SCPausingPlan:
                case SetState.SCErrorFillingPlan:

                case SetState.TLPausingTable:
                case SetState.TLErrorFillingTable:

                case SetState.ICPausingIndexCandidates:
                case SetState.ICErrorFillingIndexCandidates:

                case SetState.GAPausingIndexes:
                case SetState.GAErrorFillingIndexes:
                    {
                        // Paused, pausing and error states show their state message without
                        // looking at progress. Not listed, so giving an empty string: the paused
                        // search states (TL, IC, GA: a finished or stopped search rests there and
                        // goes on with Start, not Resume) and the "StillScheduling" error variants.
                        return ToStateMessage(state);
                    }

                case SetState.SCFillingSQL:
                case SetState.SCAllFilled:
                case SetState.SCFillingPlan:
                case SetState.TLAllFilled:
                case SetState.ICAllFilled:
                    {
                        // SC states and the TL and IC AllFilled states have no fallback text, so
                        // without progress they return an empty string.
                        _HasProgress = (progress != null);
                        break;
                    }

                case SetState.TLFillingTable:
                    {
                        _HasProgress = (progress != null);
                        _RetVal = rcUIA.InitializingTableData;
                        break;
                    }

                case SetState.ICFillingIndexCandidates:
                    {
                        _HasProgress = (progress != null);
                        _RetVal = rcUIA.InitializingIndexData;
                        break;
                    }

                case SetState.GAFillingIndexes:
                    {
                        _HasProgress = (progress != null);
                        _RetVal = rcUIA.SearchingForImprovement;
                        break;
                    }
            }

            // Type is matched independently of state: any running state whose progress has Type GA
            // shows the search text, whatever phase the state names. A Type that matches no case
            // falls through to the fallback text.
            if ((progress != null) && (_HasProgress))
            {
                switch (progress.Type)
                {
                    // Consolidating has no percentage and Validating shows Percent. Any other
                    // Collect stage returns an empty string, not the fallback.
                    case "Collect":
                        switch (progress.Stage)
                        {
                            case "Consolidating":
                                {
                                    return rcUIA.CollectingSQL;
                                }

                            case "Validating":
                                {
                                    // Example: with Percent 75, the value 75 is the single format
                                    // argument to ValidatingCollectedSQL0Completed.
                                    return string.Format(rcUIA.ValidatingCollectedSQL0Completed, progress.Percent);
                                }

                            default:
                                {
                                    return "";
                                }
                        }

                    case "GenTable":
                        {
                            return string.Format(rcUIA.InitializingTableData0Completed, progress.Percent);
                        }

                    case "IndexCandidate":
                        {
                            return string.Format(rcUIA.InitializingIndexData0Completed, progress.Percent);
                        }

                    case "GA":
                        {
                            switch (progress.Stage)
                            {
                                // A Done stage returns an empty string, even though the
                                // GAFillingIndexes fallback would have shown the search text.
                                case "Done":
                                    {
                                        return "";
                                    }

                                default:
                                    {
                                        return rcUIA.SearchingForImprovement;
                                    }
                            }
                        }
                }
            }

            return _RetVal;
        }

        /// <summary>
        /// enforce the end of a statement with fullstop
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string EnsureFullstop(string text)
        {
            // A zh-CN UI culture uses the ideographic full stop; any other culture uses the ASCII
            // one. Example: "Done" becomes "Done.", and "Done." is returned unchanged. Under
            // zh-CN, text ending in an ASCII period still gets 。 appended.
            string _Fullstop = Thread.CurrentThread.CurrentUICulture.Name == "zh-CN" ? "。" : ".";
            
            // Normalizing null to empty first means EndsWith is never called on null, and null
            // input returns the full stop alone.
            text = string.IsNullOrEmpty(text) ? "":text;
            if (!text.EndsWith(_Fullstop))
                text += _Fullstop;                

            return text;
        }

        /// <summary>
        /// Fills four UI texts for a workload set from its state and a caller-chosen StateCase, and
        /// leaves all four empty when set is null. The first switch picks the search text and the
        /// second picks the search-progress line. The set's error flag then decides whether the
        /// process and status-bar texts describe the error or normal progress. strTryAgain is used
        /// only as processText, and only when an error exists outside the running, ending and
        /// can't-start cases.
        /// </summary>
        public static void StateMessage(Set set, StateCase msgcase, string strTryAgain, out string processText, out string searchProgressText, out string statusBarText, out string errorText)
        {
            string _Search = "";
            processText = "";
            searchProgressText = "";
            statusBarText = "";
            errorText = "";

            if (set != null)
            {
                switch (msgcase)
                {
                    // ErrorCantStart and AbortedMustReset get their own prompts. In the error
                    // branch, only ErrorCantStart keeps its prompt as processText;
                    // AbortedMustReset shows strTryAgain instead.
                    case StateCase.ErrorCantStart:
                        _Search = rcUIA.ClickEditCriteriaInTheSQLPageToResetTheWorkload;
                        break;
                    case StateCase.AbortedMustReset:
                        _Search = rcUIA.SQLCollectionHasBeenAbortedPressEditCriter;
                        break;
                    case StateCase.StoppedCanStart:
                        _Search = Z_IndexSearchNotRunningPressStartToRun;
                        // A fully collected set with zero used SQL gets the no-SQL-used message
                        // instead of the start prompt; a null SQLCounters keeps the start prompt.
                        // The schedule case below makes the same check.
                        if (set.State == SetState.SCAllFilled && set.SQLCounters != null && set.SQLCounters.UsedSQL == 0)
                        {
                            _Search = rcUIA.IndexSearchIsNotRunningNoSQLUsed;
                        }
                        break;
                    case StateCase.StoppedCanSchedule:
                        _Search = Z_IndexSearchNotRunningPressScheduleToRun;
                        if (set.State == SetState.SCAllFilled && set.SQLCounters != null && set.SQLCounters.UsedSQL == 0)
                        {
                            _Search = rcUIA.IndexSearchIsNotRunningNoSQLUsed;
                        }
                        break;
                    case StateCase.StartRunning:
                        _Search = Z_IndexSearchProcessStartRunning;
                        break;
                    case StateCase.ScheduleRunning:
                        _Search = Z_IndexSearchProcessScheduleRunning;
                        break;
                    case StateCase.ScheduleSleeping:
                    // ErrorStillScheduling gets the same next-start text as ScheduleSleeping. When
                    // the set has an error, the error branch below shows strTryAgain as
                    // processText for both cases.
                    case StateCase.ErrorStillScheduling:
                        string NedxtStart = "";
                        // A NextStart equal to DEFAULT_DATETIME is skipped in the same way as a
                        // null SearchTime.
                        if (set.SearchTime != null && set.SearchTime.NextStart != Oracle.Common.TOracleCommon.DEFAULT_DATETIME)
                        {
                            NedxtStart = DateTimeRelativeToNow(set.SearchTime.NextStart);
                        }
                        // Only a non-empty relative time goes into the "next at" message.
                        // Otherwise the message without a time is used; its slot takes the empty
                        // string.
                        if (NedxtStart != "")
                        {
                            // Example: a next start later today fills the slot with just the short
                            // time, while one on another day fills it with rcUIA._01's
                            // date-and-time text.
                            _Search = String.Format(Z_IndexSearchProcessSleeping, NedxtStart);
                        }
                        else
                        {
                            _Search = String.Format(rcUIA.IndexSearchScheduledToRun, NedxtStart);
                        }
                        break;
                    case StateCase.EndBySchedule:
                        _Search = Z_IndexSearchProcessEndBySchedule;
                        break;
                    case StateCase.BeginningOrEnding:
                        _Search = Z_BeginningOrEnding;
                        break;                    
                    case StateCase.Ending:
                        _Search = Z_Stopping;
                        break;
                    // StateCase.None, and any case not listed, leaves the search text empty, so
                    // the no-error branch later falls back to ToStateMessage.
                    case StateCase.None:
                        break;
                }

                // Only the scheduled cases fill searchProgressText; all other cases clear it.
                switch (msgcase)
                {
                    case StateCase.ScheduleSleeping :
                    case StateCase.ErrorStillScheduling:
                        searchProgressText = _Search;
                        break;
                    case StateCase.ScheduleRunning:
                        string Until = "";
                        // When a current stop time is set, the line gives the until-time through
                        // DateTimeRelativeToNow. Otherwise it repeats the plain scheduled-running
                        // text, which processText also receives from the search text.
                        if (set.SearchTime != null && set.SearchTime.CurrentStop != Oracle.Common.TOracleCommon.DEFAULT_DATETIME)
                        {
                            Until = String.Format(Z_IndexSearchProcessScheduleRunningUntil, DateTimeRelativeToNow(set.SearchTime.CurrentStop));
                        }
                        else
                        {
                            Until = Z_IndexSearchProcessScheduleRunning;                            
                        }
                        searchProgressText = Until;
                        break;
                    default:
                        searchProgressText = "";
                        break;
                }
                //checked whether there is an error
                if (set.HasError())
                {
                    // Error states get their phase-specific message, and a set whose error flag is
                    // on while its state is not an error state gets the generic text. In both
                    // cases, the text is then made to end with a full stop.
                    if (UIAState.IsError(set.State))
                        errorText = ToStateMessage(set.State);
                    else
                        errorText = rcUIA.ErrorEncountered;

                    errorText = EnsureFullstop(errorText);

                    // Running, ending and can't-start cases keep the search text as processText;
                    // every other case shows the caller's try-again text.
                    switch (msgcase)
                    {
                        case StateCase.BeginningOrEnding:
                        case StateCase.StartRunning:
                        case StateCase.ScheduleRunning:
                        case StateCase.Ending:
                        case StateCase.ErrorCantStart:
                            processText = _Search;
                            break;
                        default:
                            processText = strTryAgain;
                            break;
                    }
                    // The status bar repeats the error text, so the progress line from
                    // ToStatusMessage is not shown while an error exists.
                    statusBarText = errorText;
                }
                else
                {
                    // Without an error, a non-empty search text is used first; otherwise the
                    // state's own message is shown. The status bar then comes from ToStatusMessage
                    // with the set's current progress.
                    if (!String.IsNullOrEmpty(_Search))
                    {
                        processText = _Search;
                    }
                    else
                    {
                        processText = ToStateMessage(set.State);
                    }

                    statusBarText = ToStatusMessage(set.State, set.Progress);
                    errorText = "";
                }
            }
        }

        #endregion Public Methods
    }
}
