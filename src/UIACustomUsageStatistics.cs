/*
 * Turns the current index-optimization session and its viewed result into labelled
 * usage-statistics entries, one public static method per statistic, each returning a new
 * dictionary with at most one description-to-value pair. Every method reads the shared static
 * fields CurrentSet and CurrentGen, which callers assign before calling. Numeric inputs are mapped
 * onto a fixed table of RangeValue rows through the inherited Between and GetValueStringFromRange
 * helpers. Enum and flag inputs are mapped to fixed strings. In most methods a null source object,
 * or a value that matches no case or no row, leaves the value empty, and the method returns an
 * empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
    public class UIACustomUsageStatistics : TUsageStatisticsCommon
    {
        /// <summary>
        /// The session whose settings and counters feed every method except the one that reads only
        /// CurrentGen's index count. Because it is static, all callers share one value, so it must
        /// point at the intended session before any method runs.
        /// </summary>
        public static Set CurrentSet;
        /// <summary>
        /// The generation being viewed, read by the "Viewed Result" methods for its counters and
        /// statistics. It is static and shared like CurrentSet, and it is paired with
        /// CurrentSet.Goal when the improvement percentage is computed.
        /// </summary>
        public static Gen CurrentGen;

        /// <summary>
        /// Buckets for the number of used SQL statements, with inclusive integer bounds. For
        /// example, 250 lands in the "100 ~ 499" row, which is index 3 of the table. The last row
        /// uses DEFAULT_INT_FOR_IGNORE as its open upper bound.
        /// </summary>
        private static RangeValue[] Range_SQLWorkloadSize = new RangeValue[]
        {
            new RangeValue(0, 9, "< 10"),
            new RangeValue(10, 49, "10 ~ 49"),
            new RangeValue(50, 99, "50 ~ 99"),
            new RangeValue(100, 499, "100 ~ 499"),
            new RangeValue(500, 999, "500 ~ 999"),
            new RangeValue(1000, 1999, "1,000 ~ 1,999"),
            new RangeValue(2000, 2999, "2,000 ~ 2,999"),
            new RangeValue(3000, 3999, "3,000 ~ 3,999"),
            new RangeValue(4000, 4999, "4,000 ~ 4,999"),
            new RangeValue(5000, 6999, "5,000 ~ 6,999"),
            new RangeValue(7000, 9999, "7,000 ~ 9,999"),
            new RangeValue(10000, DEFAULT_INT_FOR_IGNORE, ">= 10,000")
        };

        /// <summary>
        /// Buckets for the maximum length of a composite index, covering only 2 through 20. A value
        /// such as 1 or 21 lies outside every row's bounds, and the caller then records nothing.
        /// </summary>
        private static RangeValue[] Range_ConcatIndexMaxLength = new RangeValue[]
        {
            new RangeValue(2, 2, "2 (min)"),
            new RangeValue(3, 3, "3"),
            new RangeValue(4, 4, "4 (default)"),
            new RangeValue(5, 5, "5"),
            new RangeValue(6, 6, "6"),
            new RangeValue(7, 7, "7"),
            new RangeValue(8, 8, "8"),
            new RangeValue(9, 9, "9"),
            new RangeValue(10, 10, "10"),
            new RangeValue(11, 15, "11 ~ 15"),
            new RangeValue(16, 19, "16 ~ 19"),
            new RangeValue(20, 20, "20 (max)")
        };

        /// <summary>
        /// Buckets for the maximum number of indexes, from 4 to 1,000. Several single-value rows
        /// mark the minimum, default and maximum. For example, 50 maps to "50 (default)" and 75
        /// maps to "70 ~ 79".
        /// </summary>
        private static RangeValue[] Range_MaxNumberOfIndexes = new RangeValue[]
        {
            new RangeValue(4, 4, "4 (min)"),
            new RangeValue(5, 9, "5 ~ 9"),
            new RangeValue(10, 19, "10 ~ 19"),
            new RangeValue(20, 29, "20 ~ 29"),
            new RangeValue(30, 39, "30 ~ 39"),
            new RangeValue(40, 49, "40 ~ 49"),
            new RangeValue(50, 50, "50 (default)"),
            new RangeValue(51, 59, "51 ~ 59"),
            new RangeValue(60, 69, "60 ~ 69"),
            new RangeValue(70, 79, "70 ~ 79"),
            new RangeValue(80, 89, "80 ~ 89"),
            new RangeValue(90, 99, "90 ~ 99"),
            new RangeValue(100, 499, "100 ~ 499"),
            new RangeValue(500, 999, "500 ~ 999"),
            new RangeValue(1000, 1000, "1,000 (max)")
        };

        /// <summary>
        /// Buckets for the share of SELECT statements as a whole percentage. 0 and 100 have their
        /// own rows, and a value of 30 falls in "25% ~ 49%".
        /// </summary>
        private static RangeValue[] Range_SELECTStatementPercentage = new RangeValue[]
        {
            new RangeValue(0, 0, "No SELECT statements"),
            new RangeValue(1, 24, "1% ~ 24%"),
            new RangeValue(25, 49, "25% ~ 49%"),
            new RangeValue(50, 74, "50% ~ 74%"),
            new RangeValue(75, 99, "75% ~ 99%"),
            new RangeValue(100, 100, "All SELECT statements")
        };

        /// <summary>
        /// Buckets for a percentage improvement, shared by the viewed-result statistic and the
        /// deleted-session statistic. The first row's lower bound is DEFAULT_INT_FOR_IGNORE, so any
        /// value up to 9 falls into "&lt; 10%".
        /// </summary>
        private static RangeValue[] Range_PercentageImprovement = new RangeValue[]
        {
            new RangeValue(DEFAULT_INT_FOR_IGNORE, 9, "< 10%"),
            new RangeValue(10, 19, "10% ~ 19%"),
            new RangeValue(20, 29, "20% ~ 29%"),
            new RangeValue(30, 39, "30% ~ 39%"),
            new RangeValue(40, 49, "40% ~ 49%"),
            new RangeValue(50, 59, "50% ~ 59%"),
            new RangeValue(60, 69, "60% ~ 69%"),
            new RangeValue(70, 79, "70% ~ 79%"),
            new RangeValue(80, 89, "80% ~ 89%"),
            new RangeValue(90, 100, "90% ~ 100%")
        };

        /// <summary>
        /// Buckets for the share of workload SQL affected. The first row spans 0.000001 to 0.999999
        /// to catch values under one percent, so a value of exactly 0 matches no row and produces
        /// no entry.
        /// </summary>
        private static RangeValue[] Range_PercentageofAffectedSQL = new RangeValue[]
        {
            new RangeValue(0.000001, 0.999999, "< 1% of total"),
            new RangeValue(1, 5, "1% ~ 5% of total"),
            new RangeValue(6, 10, "6% ~ 10% of total"),
            new RangeValue(11, 19, "11% ~ 19% of total"),
            new RangeValue(20, 29, "20% ~ 29% of total"),
            new RangeValue(30, 39, "30% ~ 39% of total"),
            new RangeValue(40, 49, "40% ~ 49% of total"),
            new RangeValue(50, 59, "50% ~ 59% of total"),
            new RangeValue(60, 69, "60% ~ 69% of total"),
            new RangeValue(70, 79, "70% ~ 79% of total"),
            new RangeValue(80, 89, "80% ~ 89% of total"),
            new RangeValue(90, 100, "90% ~ 100% of total")
        };

        /// <summary>
        /// Same bounds and labels as the affected-SQL table, but kept as a separate array for the
        /// improved-SQL statistics.
        /// </summary>
        private static RangeValue[] Range_PercentageofImprovedSQL = new RangeValue[]
        {
            new RangeValue(0.000001, 0.999999, "< 1% of total"),
            new RangeValue(1, 5, "1% ~ 5% of total"),
            new RangeValue(6, 10, "6% ~ 10% of total"),
            new RangeValue(11, 19, "11% ~ 19% of total"),
            new RangeValue(20, 29, "20% ~ 29% of total"),
            new RangeValue(30, 39, "30% ~ 39% of total"),
            new RangeValue(40, 49, "40% ~ 49% of total"),
            new RangeValue(50, 59, "50% ~ 59% of total"),
            new RangeValue(60, 69, "60% ~ 69% of total"),
            new RangeValue(70, 79, "70% ~ 79% of total"),
            new RangeValue(80, 89, "80% ~ 89% of total"),
            new RangeValue(90, 100, "90% ~ 100% of total")
        };

        /// <summary>
        /// Buckets for a count of recommended indexes, starting at 1. A count of 0 matches no row,
        /// so no entry is produced.
        /// </summary>
        private static RangeValue[] Range_IndexesRecommended = new RangeValue[]
        {
            new RangeValue(1, 1, "1 index"),
            new RangeValue(2, 3, "2 ~ 3 indexes"),
            new RangeValue(4, 5, "4 ~ 5 indexes"),
            new RangeValue(6, 9, "6 ~ 9 indexes"),
            new RangeValue(10, 14, "10 ~ 14 indexes"),
            new RangeValue(15, 19, "15 ~ 19 indexes"),
            new RangeValue(20, 29, "20 ~ 29 indexes"),
            new RangeValue(30, 39, "30 ~ 39 indexes"),
            new RangeValue(40, 49, "40 ~ 49 indexes"),
            new RangeValue(50, 69, "50 ~ 69 indexes"),
            new RangeValue(70, 99, "70 ~ 99 indexes"),
            new RangeValue(100, 199, "100 ~ 199 indexes"),
            new RangeValue(200, 299, "200 ~ 299 indexes"),
            new RangeValue(300, 499, "300 ~ 499 indexes"),
            new RangeValue(500, 1000, "500 ~ 1,000 indexes")
        };

        /// <summary>
        /// Buckets for the number of tables considered for index recommendations. The first row
        /// covers 0 to 4, and the last row is open-ended through DEFAULT_INT_FOR_IGNORE.
        /// </summary>
        private static RangeValue[] Range_NumberOfTablesInWorkload = new RangeValue[]
        {
            new RangeValue(0, 4, "< 5"),
            new RangeValue(5, 9, "5 ~ 9"),
            new RangeValue(10, 19, "10 ~ 19"),
            new RangeValue(20, 29, "20 ~ 29"),
            new RangeValue(30, 39, "30 ~ 39"),
            new RangeValue(40, 49, "40 ~ 49"),
            new RangeValue(50, 99, "50 ~ 100"),
            new RangeValue(100, 199, "100 ~ 199"),
            new RangeValue(200, 299, "200 ~ 299"),
            new RangeValue(300, 399, "300 ~ 399"),
            new RangeValue(400, 499, "400 ~ 499"),
            new RangeValue(500, 599, "500 ~ 599"),
            new RangeValue(600, 799, "600 ~ 799"),
            new RangeValue(800, 999, "800 ~ 999"),
            new RangeValue(1000, 1999, "1,000 ~ 1,999"),
            new RangeValue(2000, 4999, "2,000 ~ 4,999"),
            new RangeValue(5000, DEFAULT_INT_FOR_IGNORE, ">= 5,000")
        };

        /// <summary>
        /// Buckets the session's used-SQL count. This needs both CurrentSet and its SQLCounters,
        /// otherwise an empty dictionary is returned.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"SQL Workload Size";
            string sUsageStatistics_Value = String.Empty;

            if(CurrentSet != null && CurrentSet.SQLCounters != null)
            {
                // Between yields the position of the row in Range_SQLWorkloadSize whose bounds
                // contain UsedSQL. A negative position is treated as no match.
                int pos = Between(CurrentSet.SQLCounters.UsedSQL, Range_SQLWorkloadSize);
                if(pos >= 0)
                {
                    // The label is fetched by position together with the attribute key for this
                    // statistic, so the table, the position and the key must stay consistent.
                    sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_SQL_Workload_Size, Range_SQLWorkloadSize, pos);
                }
            }

            // An empty value means no data or no matching row. Skipping the Add keeps the returned
            // dictionary empty instead of holding a blank entry.
            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size");

            return rv;
        }

        /// <summary>
        /// Reports the optimization goal of the current session as a readable word.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Primary_Goal()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Primary_Goal");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Primary Goal";
            string sUsageStatistics_Value = String.Empty;

            if(CurrentSet != null)
            {
                // Only four goals have labels, and Response is reported as "Elapsed Time". Any
                // other Goal value falls to default, leaves the value empty and yields an empty
                // dictionary.
                switch(CurrentSet.Goal)
                {
                    case Quest.Tuning.SQLWorkload.Goal.Cost: sUsageStatistics_Value = @"Cost"; break;
                    case Quest.Tuning.SQLWorkload.Goal.CpuCost: sUsageStatistics_Value = @"CPU Cost"; break;
                    case Quest.Tuning.SQLWorkload.Goal.IoCost: sUsageStatistics_Value = @"IO Cost"; break;
                    case Quest.Tuning.SQLWorkload.Goal.Response: sUsageStatistics_Value = @"Elapsed Time"; break;
                    default: break;
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Primary_Goal");

            return rv;
        }

        /// <summary>
        /// Reports how the session is run: a missing schedule counts as "No schedule", as does a
        /// schedule whose mode is None.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Start_or_Schedule()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Start_or_Schedule");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Start or Schedule";
            string sUsageStatistics_Value = String.Empty;

            if(CurrentSet != null)
            {
                if(CurrentSet.Schedule != null)
                {
                    // A mode outside these five cases matches no case and sets no value, so no
                    // entry is added.
                    switch(CurrentSet.Schedule.Mode)
                    {
                        case WindowsScheduleMode.Daily: sUsageStatistics_Value = @"Scheduled Daily"; break;
                        case WindowsScheduleMode.Monthly: sUsageStatistics_Value = @"Scheduled Monthly"; break;
                        case WindowsScheduleMode.Once: sUsageStatistics_Value = @"Scheduled Once"; break;
                        case WindowsScheduleMode.Weekly: sUsageStatistics_Value = @"Scheduled Weekly"; break;
                        case WindowsScheduleMode.None: sUsageStatistics_Value = @"No schedule"; break;
                    }
                }
                else
                {
                    // A null Schedule is reported the same way as a schedule with mode None.
                    sUsageStatistics_Value = @"No schedule";
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Start_or_Schedule");

            return rv;
        }

        /// <summary>
        /// Collapses up to four independent stop flags into a single combined label.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_StopConditions()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_StopConditions");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Stop Conditions";
            string sUsageStatistics_Value = String.Empty;

            // Each flag records one kind of stop rule. They start false, so a session with no
            // StopCondition and no end date ends up as "No stop condition".
            bool UsageStatistics_stop_improvement = false;
            bool UsageStatistics_stop_further = false;
            bool UsageStatistics_stop_fixedtime = false;
            bool UsageStatistics_stop_scheduled = false;

            if (CurrentSet != null)
            {
                // The three StopCondition flags count only when StopCondition.Enable is true. With
                // Enable false, EnablePercentGoal and its siblings are ignored.
                if (CurrentSet.StopCondition != null && CurrentSet.StopCondition.Enable)
                {
                    if (CurrentSet.StopCondition.EnablePercentGoal)
                        UsageStatistics_stop_improvement = true;

                    if (CurrentSet.StopCondition.EnableProcessDuration)
                        UsageStatistics_stop_fixedtime = true;

                    if (CurrentSet.StopCondition.EnableStagnantDuration)
                        UsageStatistics_stop_further = true;
                }

                // The schedule end date is checked independently of StopCondition.Enable, so it
                // can be reported even when the other conditions are disabled.
                if (CurrentSet.Schedule != null && CurrentSet.Schedule.EnableEndDate)
                {
                    UsageStatistics_stop_scheduled = true;
                }

                // The chain is tested in order, and only the first matching label is used, so some
                // flag combinations are reported only in part. Scheduled end date takes priority
                // over fixed time. For example, improvement plus fixed time plus scheduled
                // (without further) fails the first four tests and stops at "Improvement reached +
                // Scheduled end date", so fixed time is dropped. With all four flags set, the
                // first label is used. Reordering these branches changes which label such
                // combinations get.
                if (UsageStatistics_stop_improvement && UsageStatistics_stop_further && UsageStatistics_stop_scheduled)
                    sUsageStatistics_Value = @"Improvement reached + No further improvement + Scheduled end date";
                else if (UsageStatistics_stop_improvement && UsageStatistics_stop_further && UsageStatistics_stop_fixedtime)
                    sUsageStatistics_Value = @"Improvement reached + No further improvement + Fixed non-schedule search time";
                else if (UsageStatistics_stop_further && UsageStatistics_stop_scheduled)
                    sUsageStatistics_Value = @"No further improvement + Scheduled end date";
                else if (UsageStatistics_stop_further && UsageStatistics_stop_fixedtime)
                    sUsageStatistics_Value = @"No further improvement + Fixed non-scheduled search time";
                else if (UsageStatistics_stop_improvement && UsageStatistics_stop_scheduled)
                    sUsageStatistics_Value = @"Improvement reached + Scheduled end date";
                else if (UsageStatistics_stop_improvement && UsageStatistics_stop_fixedtime)
                    sUsageStatistics_Value = @"Improvement reached + Fixed non-scheduled search time";
                else if (UsageStatistics_stop_improvement && UsageStatistics_stop_further)
                    sUsageStatistics_Value = @"Improvement reached + No further improvement";
                else if (UsageStatistics_stop_scheduled)
                    sUsageStatistics_Value = @"Scheduled end date";
                else if (UsageStatistics_stop_fixedtime)
                    sUsageStatistics_Value = @"Fixed non-scheduled search time";
                else if (UsageStatistics_stop_further)
                    sUsageStatistics_Value = @"No further improvement";
                else if (UsageStatistics_stop_improvement)
                    sUsageStatistics_Value = @"Improvement reached";
                else
                    sUsageStatistics_Value = @"No stop condition";
            }

            // Whenever CurrentSet is non-null the chain above always assigns a label, so this test
            // skips the Add only when CurrentSet was null.
            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_StopConditions");

            return rv;
        }

        /// <summary>
        /// Buckets the advanced option for the maximum composite-index length. This needs
        /// CurrentSet and its AdvancedOption.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Advanced Options ConcatIndexMaxLength";
            string sUsageStatistics_Value = String.Empty;

            if(CurrentSet != null && CurrentSet.AdvancedOption != null)
            {
                // MaxLenCompositeIndex is looked up in Range_ConcatIndexMaxLength. Values below 2
                // or above 20 give a negative position and no entry.
                int pos = Between(CurrentSet.AdvancedOption.MaxLenCompositeIndex, Range_ConcatIndexMaxLength);
                if(pos >= 0)
                {
                    sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength, Range_ConcatIndexMaxLength, pos);
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength");

            return rv;
        }

        /// <summary>
        /// Buckets the advanced option for the maximum number of indexes. This needs CurrentSet and
        /// its AdvancedOption.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Advanced Options MaxNumberOfIndexes";
            string sUsageStatistics_Value = String.Empty;

            if(CurrentSet != null && CurrentSet.AdvancedOption != null)
            {
                // MaxNumIndex is looked up in Range_MaxNumberOfIndexes. For example, 120 lands in
                // "100 ~ 499", while 3 lies below the first row and yields no entry.
                int pos = Between(CurrentSet.AdvancedOption.MaxNumIndex, Range_MaxNumberOfIndexes);
                if(pos >= 0)
                {
                    sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes, Range_MaxNumberOfIndexes, pos);
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes");

            return rv;
        }

        /// <summary>
        /// Reports whether function-based index recommendations are switched on.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_FunctionBasedIndexes()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_FunctionBasedIndexes");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Advanced Options FunctionBasedIndexes";
            string sUsageStatistics_Value = String.Empty;

            // Once AdvancedOption exists, one of the two labels is always set, so an entry is
            // returned whenever CurrentSet and AdvancedOption are both present.
            if(CurrentSet != null && CurrentSet.AdvancedOption != null)
            {
                if(CurrentSet.AdvancedOption.FunctionalIndex)
                {
                    sUsageStatistics_Value = @"Recommend function-based indexes";
                }
                else
                {
                    sUsageStatistics_Value = @"Do not recommend function-based indexes";
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_FunctionBasedIndexes");

            return rv;
        }

        /// <summary>
        /// Reports the bitmap-index setting, including the OLTP share for the user-defined mode.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_BitmapIndexes()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_BitmapIndexes");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Advanced Options BitmapIndexes";
            string sUsageStatistics_Value = String.Empty;

            if(CurrentSet != null && CurrentSet.AdvancedOption != null)
            {
                // Auto and NoBitmap map directly to labels. Any other type besides User hits
                // default and leaves the value empty.
                switch (CurrentSet.AdvancedOption.BitmapProbabilityType)
                {
                    case BitmapProbabilityType.Auto: sUsageStatistics_Value = @"Auto-detect"; break;
                    case BitmapProbabilityType.NoBitmap: sUsageStatistics_Value = @"No bitmap indexes"; break;
                    case BitmapProbabilityType.User:
                        {
                            // The OLTP share is the complement of DWDegreePercent. For example,
                            // DWDegreePercent 25 gives 75, which is reported as "User-defined (75%
                            // OLTP)".
                            int OLTPperct = 100 - CurrentSet.AdvancedOption.DWDegreePercent;
                            // Only 100, 75, 50, 25 and 0 have labels. Any other share, such as 70
                            // from a DWDegreePercent of 30, sets nothing, so no entry is added for
                            // that session.
                            if (OLTPperct == 100)
                            {
                                sUsageStatistics_Value = @"User-defined (100% OLTP)";
                            }
                            else if (OLTPperct == 75)
                            {
                                sUsageStatistics_Value = @"User-defined (75% OLTP)";
                            }
                            else if (OLTPperct == 50)
                            {
                                sUsageStatistics_Value = @"User-defined (50% OLTP)";
                            }
                            else if (OLTPperct == 25)
                            {
                                sUsageStatistics_Value = @"User-defined (25% OLTP)";
                            }
                            else if (OLTPperct == 0)
                            {
                                sUsageStatistics_Value = @"User-defined (0% OLTP)";
                            }

                            break;
                            
                        }
                    default: break;
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_BitmapIndexes");

            return rv;
        }

        /// <summary>
        /// Buckets the number of tables considered for index recommendations. This needs only
        /// CurrentSet.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Number of Tables in Workload";
            string sUsageStatistics_Value = String.Empty;

            if(CurrentSet != null)
            {
                // NumberOfTableToRecommendIndexes is looked up in Range_NumberOfTablesInWorkload.
                // For example, 12 lands in "10 ~ 19".
                int pos = Between(CurrentSet.NumberOfTableToRecommendIndexes, Range_NumberOfTablesInWorkload);
                if(pos >= 0)
                {
                    sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_Number_of_Tables_in_Workload, Range_NumberOfTablesInWorkload, pos);
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload");

            return rv;
        }

        /// <summary>
        /// Buckets the share of used SQL statements that are SELECTs.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_SELECT_Statements_Percentage()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_SELECT_Statements_Percentage");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"SELECT statements percentage";
            string sUsageStatistics_Value = String.Empty;

            if(CurrentSet != null && CurrentSet.SQLCounters != null)
            {
                // Only SELECT statements among the used SQL are counted here. Rate then relates
                // this part to the total UsedSQL.
                int select_sql = CurrentSet.SQLCounters.GetUsedSQL(TSQLStatementType.SELECT);
                // Rate takes the total first and the part second, and ToPercent turns the result
                // into the percentage the table is keyed on. For example, a percentage of 30 lands
                // in "25% ~ 49%".
                int pos = Between(
                            SQLWorkloadString.ToPercent( SQLWorkloadString.Rate(CurrentSet.SQLCounters.UsedSQL, select_sql)), 
                           Range_SELECTStatementPercentage);
                
                // A percentage outside 0 to 100 matches no row and produces no entry.
                if (pos >= 0)
                {
                    sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_SELECT_Statements_Percentage, Range_SELECTStatementPercentage, pos);
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_SELECT_Statements_Percentage");

            return rv;
        }

        /// <summary>
        /// Buckets the improvement of the viewed generation, measured against the goal of the
        /// current session.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Percentage Improvement of Viewed Result";
            string sUsageStatistics_Value = String.Empty;

            // The reduction is computed for CurrentSet.Goal, so both CurrentGen and CurrentSet are
            // read here. A negative reduction is excluded up front and produces no entry.
            if(CurrentGen != null && CurrentGen.Stat.Total.GetReduceValue(CurrentSet.Goal) >= 0)
            {
                // The same reduction is computed again and converted with ToPercent. A result of 9
                // or less falls into "< 10%".
                int pos = Between(
                            SQLWorkloadString.ToPercent(CurrentGen.Stat.Total.GetReduceValue(CurrentSet.Goal)), 
                           Range_PercentageImprovement);
                
                if (pos >= 0)
                {
                    sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result, Range_PercentageImprovement, pos);
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result");

            return rv;
        }

        /// <summary>
        /// Buckets how much of the session's used SQL is touched by the viewed generation.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Percentage of Affected SQL in Viewed Result";
            string sUsageStatistics_Value = String.Empty;

            // All four objects are read below, so a null in any of them leaves the dictionary
            // empty.
            if (CurrentSet != null && CurrentSet.SQLCounters != null && CurrentGen != null && CurrentGen.Counters != null)
            {
                // The generation's UsedSQL is related to the session total through Rate, in the
                // order total then part, and the result is bucketed with
                // Range_PercentageofAffectedSQL. For example, 45 lands in "40% ~ 49% of total".
                int pos = Between(
                            SQLWorkloadString.ToPercent(
                                SQLWorkloadString.Rate(CurrentSet.SQLCounters.UsedSQL, CurrentGen.Counters.UsedSQL)), 
                           Range_PercentageofAffectedSQL);
                
                if (pos >= 0)
                {
                    sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result, Range_PercentageofAffectedSQL, pos);
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result");

            return rv;
        }

        /// <summary>
        /// Buckets how much of the session's used SQL the viewed generation improved.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Percentage of Improved SQL in Viewed Result";
            string sUsageStatistics_Value = String.Empty;

            if (CurrentSet != null && CurrentGen != null && CurrentGen.Counters != null && CurrentSet.SQLCounters != null)
            {
                // This mirrors the affected-SQL method, but it uses the generation's ImprovedSQL
                // as the part and its own table.
                int pos = Between(
                            SQLWorkloadString.ToPercent(
                                SQLWorkloadString.Rate(CurrentSet.SQLCounters.UsedSQL, CurrentGen.Counters.ImprovedSQL)), 
                           Range_PercentageofImprovedSQL);
                
                if (pos >= 0)
                {
                    sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result, Range_PercentageofImprovedSQL, pos);
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result");

            return rv;
        }

        /// <summary>
        /// Buckets the number of indexes recommended by the viewed generation. This method reads
        /// only CurrentGen.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Indexes Recommended in Viewed Result";
            string sUsageStatistics_Value = String.Empty;

            if(CurrentGen != null && CurrentGen.Counters != null)
            {
                // Counters.Index is looked up in Range_IndexesRecommended. A count of 0 lies below
                // the first row and yields no entry.
                int pos = Between(CurrentGen.Counters.Index, Range_IndexesRecommended);
                if(pos >= 0)
                {
                    sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result, Range_IndexesRecommended, pos);
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result");

            return rv;
        }

        /// <summary>
        /// Buckets the improvement of the session's Best result. It reports fixed status labels
        /// when the session is not in the advise stage or has no usable Best.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Percentage Improvement of Deleted Optimized Indexe sSession";
            string sUsageStatistics_Value = String.Empty;

            if (CurrentSet != null)
            {
                // Outside the advise stage the bucket is skipped and "(a) Not Started" is reported
                // instead.
                if (UIAState.IsAdviseStage(CurrentSet.State))
                {
                    // Best is measured against its own Goal, not CurrentSet.Goal. A null Best or a
                    // negative reduction both lead to the "(b) No improvement found" label.
                    if (CurrentSet.Best != null &&  CurrentSet.Best.Stat.Total.GetReduceValue(CurrentSet.Best.Goal) >= 0)
                    {
                        // The reduction is converted with ToPercent and bucketed with the same
                        // table as the viewed-result improvement, so the labels match between the
                        // two statistics.
                        int pos = Between(
                                    SQLWorkloadString.ToPercent(CurrentSet.Best.Stat.Total.GetReduceValue(CurrentSet.Best.Goal)), 
                                   Range_PercentageImprovement);
                
                        if (pos >= 0)
                        {
                            sUsageStatistics_Value = GetValueStringFromRange(
                                                            CustomStatistics_Attributes.CS_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session,
                                                            Range_PercentageImprovement, 
                                                            pos);
                        }
                    }
                    else
                    {
                        // This is reached only when Best is null or its reduction is negative. A
                        // reduction of zero or more that matches no row instead leaves the value
                        // empty.
                        sUsageStatistics_Value = @"(b) No improvement found";
                    }
                }
                else
                {
                    sUsageStatistics_Value = @"(a) Not Started";
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session");

            return rv;
        }

        /// <summary>
        /// Buckets the share of used SQL affected by the session's Best result, using the same
        /// stage labels as the improvement statistic.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Percentage of Affected SQL in Deleted Optimized Indexes Session";
            string sUsageStatistics_Value = String.Empty;

            if (CurrentSet != null)
            {
                if (UIAState.IsAdviseStage(CurrentSet.State))
                {
                    // Best, its Counters and the session's SQLCounters must all exist. A null in
                    // any of them is reported as "(b) No improvement found", not as missing data.
                    if (CurrentSet.Best != null && CurrentSet.Best.Counters != null && CurrentSet.SQLCounters != null)
                    {
                        // Best's UsedSQL is related to the session total, in the order total then
                        // part, and bucketed with Range_PercentageofAffectedSQL.
                        int pos = Between(
                                    SQLWorkloadString.ToPercent(
                                        SQLWorkloadString.Rate(CurrentSet.SQLCounters.UsedSQL, CurrentSet.Best.Counters.UsedSQL)), 
                                   Range_PercentageofAffectedSQL);
                
                        if (pos >= 0)
                        {
                            sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session, Range_PercentageofAffectedSQL, pos);
                        }
                    }
                    else
                    {
                        sUsageStatistics_Value = @"(b) No improvement found";
                    }
                }
                else
                {
                    sUsageStatistics_Value = @"(a) Not Started";
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session");

            return rv;
        }

        /// <summary>
        /// Buckets the share of used SQL improved by the session's Best result, using the same
        /// stage labels as the affected-SQL statistic.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Percentage of Improved SQL in  Deleted Optimized Indexes Session";
            string sUsageStatistics_Value = String.Empty;

            if (CurrentSet != null)
            {
                if (UIAState.IsAdviseStage(CurrentSet.State))
                {
                    if (CurrentSet.Best != null && CurrentSet.Best.Counters != null && CurrentSet.SQLCounters != null)
                    {
                        // Best's ImprovedSQL is related to the session's UsedSQL and bucketed with
                        // Range_PercentageofImprovedSQL. A result of 0 matches no row and leaves
                        // the value empty.
                        int pos = Between(
                                    SQLWorkloadString.ToPercent(
                                        SQLWorkloadString.Rate(CurrentSet.SQLCounters.UsedSQL, CurrentSet.Best.Counters.ImprovedSQL)), 
                                   Range_PercentageofImprovedSQL);
                
                        if (pos >= 0)
                        {
                            sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session, Range_PercentageofImprovedSQL, pos);
                        }
                    }
                    else
                    {
                        sUsageStatistics_Value = @"(b) No improvement found";
                    }
                }
                else
                {
                    sUsageStatistics_Value = @"(a) Not Started";
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session");

            return rv;
        }

        /// <summary>
        /// Buckets the number of indexes in the session's Best result, using the stage labels of
        /// the other Best-based statistics.
        /// </summary>
        public static Dictionary<string, string> UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session()
        {
            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "Begin - UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session");
            Dictionary<string, string> rv = new Dictionary<string, string>();

            string sUsageStatistics_Description = @"Indexes Recommended in Deleted Optimized Indexes Session";
            string sUsageStatistics_Value = String.Empty;

            if (CurrentSet != null)
            {
                if (UIAState.IsAdviseStage(CurrentSet.State))
                {
                    // Unlike the percentage methods, this one does not need the session's
                    // SQLCounters; it needs only Best and its Counters.
                    if (CurrentSet.Best != null && CurrentSet.Best.Counters != null)
                    {
                        // Best's Counters.Index is bucketed with Range_IndexesRecommended. For
                        // example, 7 lands in "6 ~ 9 indexes".
                        int pos = Between(CurrentSet.Best.Counters.Index, Range_IndexesRecommended);
                        if (pos >= 0)
                        {
                            sUsageStatistics_Value = GetValueStringFromRange(CustomStatistics_Attributes.CS_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session, Range_IndexesRecommended, pos);
                        }
                    }
                    else
                    {
                        sUsageStatistics_Value = @"(b) No improvement found";
                    }
                }
                else
                {
                    // This label is written "(a) Not started", so it is not the same string as
                    // "(a) Not Started" in the other Best-based methods.
                    sUsageStatistics_Value = @"(a) Not started";
                }
            }

            if (sUsageStatistics_Value != String.Empty)
            {
                rv.Add(sUsageStatistics_Description, sUsageStatistics_Value);
            }

            TLogMessage.SendLog(Tuning.Common.Business.DebugLog.LogCategory.LC_DEBUG_USAGE_STATISTICS, "End - UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session");

            return rv;
        }
    }
}
