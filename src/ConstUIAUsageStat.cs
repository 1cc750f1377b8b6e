/*
 * Holds human-readable label strings as public constants. They cover range buckets written as low
 * ~ high with comma thousands separators, single values tagged (max), (min) or (default), option
 * and stop-condition names, and headings such as Primary Goal. Nothing here works out a bucket;
 * any caller must pick the constant itself. The constants are const, so their text is copied into
 * each referencing assembly at compile time, and a change here only reaches such an assembly after
 * it is rebuilt. Members of one group are scattered through the class, so find a constant by its
 * prefix, not its position.
 */
namespace Quest.Tuning.Oracle.UIA
{
    /// <summary>
    /// Static class, so it holds only constants and cannot be instantiated; group membership shows
    /// only in the text before the underscore in each name.
    /// </summary>
    public static class ConstUIAUsageStat
    {
        /// <summary>
        /// The digits after the underscore are the range bounds run together, so 50100 reads as 50
        /// and 100; the string value, not the name, carries the separators and spacing.
        /// </summary>
        public const string NumberOfTablesInWorkload_50100 = "50 ~ 100";
        /// <summary>
        /// The IndexesRecommended labels count down from 500 ~ 1,000 to a single index; two members
        /// are spelled IndexesRecommend_ without the ed, so search both spellings when looking for
        /// this group.
        /// </summary>
        public const string IndexesRecommended_5001000Indexes = "500 ~ 1,000 indexes";
        public const string IndexesRecommended_300499Indexes = "300 ~ 499 indexes";
        public const string IndexesRecommended_200299Indexes = "200 ~ 299 indexes";
        public const string IndexesRecommend_100199Indexes = "100 ~ 199 indexes";
        public const string IndexesRecommended_7099Indexes = "70 ~ 99 indexes";
        public const string IndexesRecommended_5069Indexes = "50 ~ 69 indexes";
        public const string IndexesRecommended_4949Indexes = "49 ~ 49 indexes";
        public const string IndexesRecommended_3039Indexes = "30 ~ 39 indexes";
        public const string IndexesRecommended_2029Indexes = "20 ~ 29 indexes";
        public const string IndexesRecommended_1519Indexes = "15 ~ 19 indexes";
        public const string IndexesRecommend_1014Indexes = "10 ~ 14 indexes";
        public const string IndexesRecommended_69Indexes = "6 ~ 9 indexes";
        public const string IndexesRecommended_45Indexes = "4 ~ 5 indexes";
        public const string IndexesRecommended_23Indexes = "2 ~ 3 indexes";
        /// <summary>
        /// The only singular label in the group; it has no range and no ~ separator.
        /// </summary>
        public const string IndexesRecommended_1Index = "1 index";
        /// <summary>
        /// PercentageImprovement buckets go in ten-point steps from 50% ~ 59% up to 90% ~ 100%, and
        /// the top one includes 100.
        /// </summary>
        public const string PercentageImprovement_90100 = "90% ~ 100%";
        public const string PercentageImprovement_5059 = "50% ~ 59%";
        /// <summary>
        /// The SELECT percentage buckets run in quarters, from 1% ~ 24% to 75% ~ 99%. The all and
        /// none cases are words rather than 0% or 100%: All SELECT statements here, and
        /// NoSELECTStatements further down.
        /// </summary>
        public const string SELECTStatementPercentage_AllSELECTStatements = "All SELECT statements";
        public const string SELECTStatementPercentage_7599 = "75% ~ 99%";
        public const string SELECTStatementPercentage_5074 = "50% ~ 74%";
        public const string SELECTStatementPercentage_2549 = "25% ~ 49%";
        public const string SELECTStatementPercentage_124 = "1% ~ 24%";
        /// <summary>
        /// MaxNumberOfIndexes labels put the bounds and the default in the text, for example 4
        /// (min), 50 (default) and 1,000 (max); the other members hold ranges between them.
        /// </summary>
        public const string MaxNumberOfIndexes_1000Max = "1,000 (max)";
        public const string MaxNumberOfIndexes_9099 = "90 ~ 99";
        public const string MaxNumberOfIndexes_5159 = "51 ~ 59";
        public const string MaxNumberOfIndexes_50Default = "50 (default)";
        public const string MaxNumberOfIndexes_4Min = "4 (min)";
        /// <summary>
        /// ConcatIndexMaxLength runs from 2 (min) to 20 (max), with 4 as the default; single values
        /// are bare digits such as "9", and ranges use the same ~ form.
        /// </summary>
        public const string ConcatIndexMaxLength_20Max = "20 (max)";
        public const string ConcatIndexMaxLength_1619 = "16 ~ 19";
        public const string ConcatIndexMaxLength_9 = "9";
        public const string ConcatIndexMaxLength_8 = "8";
        public const string ConcatIndexMaxLength_4Default = "4 (default)";
        public const string ConcatIndexMaxLength_2Min = "2 (min)";
        /// <summary>
        /// SQLWorkloadSize buckets run from 10 ~ 49 up to 7,000 ~ 9,999; values of a thousand or
        /// more carry a comma that the name leaves out.
        /// </summary>
        public const string SQLWorkloadSize_70009999 = "7,000 ~ 9,999";
        public const string SQLWorkloadSize_40004999 = "4,000 ~ 4,999";
        public const string SQLWorkloadSize_30003999 = "3,000 ~ 3,999";
        public const string SQLWorkloadSize_20002999 = "2,000 ~ 2,999";
        public const string SQLWorkloadSize_1049 = "10 ~ 49";
        /// <summary>
        /// These option headings keep the option name in camel case after Advanced Options, unlike
        /// the spaced labels elsewhere.
        /// </summary>
        public const string AdvancedOptionsBitmapIndexes = "Advanced Options BitmapIndexes";
        public const string AdvancedOptionsFunctionBasedIndexes = "Advanced Options FunctionBasedIndexes";
        public const string AdvancedOptionsMaxNumberOfIndexes = "Advanced Options MaxNumberOfIndexes";
        public const string AdvancedOptionsConcatIndexMaxLength = "Advanced Options ConcatIndexMaxLength";
        /// <summary>
        /// Stop-condition labels join the basic conditions with " + " in a fixed order: Improvement
        /// reached first, then No further improvement, then the time condition. A new combination
        /// should follow that order to match the existing texts.
        /// </summary>
        public const string ImprovementReached = "Improvement reached";
        public const string FixedNonScheduledSearchTime = "Fixed non-scheduled search time";
        public const string ImprovementReachedNoFurtherImprovement = "Improvement reached + No further improvement";
        public const string ImprovementReachedFixedNonScheduledSearchTime = "Improvement reached + Fixed non-scheduled search time";
        public const string ImprovementReachedScheduledEndDate = "Improvement reached + Scheduled end date";
        public const string ImprovementReachedNoFurtherImprovementFixedNonScheduleSearchTime = "Improvement reached + No further improvement + Fixed non-schedule search time";
        public const string ImprovementReachedNoFurtherImprovementScheduledEndDate = "Improvement reached + No further improvement + Scheduled end date";
        public const string DoNotRecommendFunctionBasedIndexes = "Do not recommend function-based indexes";
        /// <summary>
        /// Paired headings: each statistic appears once for a deleted optimized-indexes session and
        /// once for a viewed result, so the two lists run in parallel.
        /// </summary>
        public const string IndexesRecommendedInDeletedOptimizedIndexesSession = "Indexes Recommended in Deleted Optimized Indexes Session";
        public const string IndexesRecommendedInViewedResult = "Indexes Recommended in Viewed Result";
        public const string NoSELECTStatements = "No SELECT statements";
        public const string NoBitmapIndexes = "No bitmap indexes";
        public const string NoStopCondition = "No stop condition";
        public const string NoFurtherImprovement = "No further improvement";
        public const string NoFurtherImprovementFixedNonScheduledSearchTime = "No further improvement + Fixed non-scheduled search time";
        public const string NoFurtherImprovementScheduledEndDate = "No further improvement + Scheduled end date";
        public const string PrimaryGoal = "Primary Goal";
        public const string PercentageOfImprovedSQLInDeletedOptimizedIndexesSession = "Percentage of Improved SQL in  Deleted Optimized Indexes Session";
        public const string PercentageOfAffectedSQLInDeletedOptimizedIndexesSession = "Percentage of Affected SQL in Deleted Optimized Indexes Session";
        public const string PercentageImprovementOfDeletedOptimizedIndexeSSession = "Percentage Improvement of Deleted Optimized Indexe sSession";
        public const string PercentageOfImprovedSQLInViewedResult = "Percentage of Improved SQL in Viewed Result";
        public const string PercentageOfAffectedSQLInViewedResult = "Percentage of Affected SQL in Viewed Result";
        public const string PercentageImprovementOfViewedResult = "Percentage Improvement of Viewed Result";
        public const string NumberOfTablesInWorkload = "Number of Tables in Workload";
        public const string SELECTStatementsPercentage = "SELECT statements percentage";
        public const string ScheduledEndDate = "Scheduled end date";
        public const string StopConditions = "Stop Conditions";
        public const string ScheduledWeekly = "Scheduled Weekly";
        public const string ScheduledOnce = "Scheduled Once";
        public const string ScheduledMonthly = "Scheduled Monthly";
        public const string ScheduledDaily = "Scheduled Daily";
        public const string StartOrSchedule = "Start or Schedule";
        public const string SQLWorkloadSize = "SQL Workload Size";
        public const string NumberOfTablesInWorkload_59 = "5 ~ 9";
        public const string PercentageImprovement_8089 = "80% ~ 89%";
        public const string PercentageImprovement_7079 = "70% ~ 79%";
        public const string PercentageImprovement_6069 = "60% ~ 69%";
        public const string MaxNumberOfIndexes_100499 = "100 ~ 499";
        public const string MaxNumberOfIndexes_8089 = "80 ~ 89";
        public const string MaxNumberOfIndexes_7079 = "70 ~ 79";
        public const string MaxNumberOfIndexes_6069 = "60 ~ 69";
        public const string MaxNumberOfIndexes_59 = "5 ~ 9";
        public const string ConcatIndexMaxLength_7 = "7";
        public const string ConcatIndexMaxLength_6 = "6";
        public const string ConcatIndexMaxLength_3 = "3";
        public const string SQLWorkloadSize_50006999 = "5,000 ~ 6,999";
        public const string SQLWorkloadSize_100499 = "100 ~ 499";
        /// <summary>
        /// The user-defined mixes step by 25 points of OLTP share, from 0% to 100%.
        /// </summary>
        public const string UserDefined0OLTP = "User-defined (0% OLTP)";
        public const string UserDefined25OLTP = "User-defined (25% OLTP)";
        public const string UserDefined50OLTP = "User-defined (50% OLTP)";
        public const string UserDefined75OLTP = "User-defined (75% OLTP)";
        public const string UserDefined100OLTP = "User-defined (100% OLTP)";
        public const string NoSchedule = "No schedule";
        public const string RecommendFunctionBasedIndexes = "Recommend function-based indexes";
        public const string ConcatIndexMaxLength_1115 = "11 ~ 15";
        public const string AutoDetect = "Auto-detect";
        /// <summary>
        /// Unlike the other labels, this one starts with a "(b)" marker in its text.
        /// </summary>
        public const string BNoImprovementFound = "(b) No improvement found";
        /// <summary>
        /// The top NumberOfTablesInWorkload bucket is open-ended, written as &gt;= 5,000 rather
        /// than a range. The buckets below it run from 100 ~ 199 to 800 ~ 999 in unequal widths,
        /// then 2,000 ~ 4,999.
        /// </summary>
        public const string NumberOfTablesInWorkload_5000 = ">= 5,000";
        public const string NumberOfTablesInWorkload_20004999 = "2,000 ~ 4,999";
        public const string NumberOfTablesInWorkload_800999 = "800 ~ 999";
        public const string NumberOfTablesInWorkload_600799 = "600 ~ 799";
        public const string NumberOfTablesInWorkload_500599 = "500 ~ 599";
        public const string NumberOfTablesInWorkload_400499 = "400 ~ 499";
        public const string NumberOfTablesInWorkload_300399 = "300 ~ 399";
        public const string NumberOfTablesInWorkload_200299 = "200 ~ 299";
        public const string NumberOfTablesInWorkload_100199 = "100 ~ 199";
    }
}
