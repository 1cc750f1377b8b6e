/*
 * Declares the custom usage statistics as a plain enum with no explicit values.
 */
namespace Quest.Tuning.Common.DebugLog
{
  /// <summary>
  /// The custom usage statistics the module reports.
  /// </summary>
  public enum CustomStatistics_Attributes
  {
    /// <summary>
    /// With no explicit values, members are numbered from 0 in declaration order, so inserting or
    /// reordering one changes the number of every member after it, and a stored number would then
    /// name a different member.
    /// </summary>
    CS_OptimizeIndexes_SQL_Workload_Size,
    CS_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength,
    CS_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes,
    CS_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session,
    CS_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result,
    CS_OptimizeIndexes_Number_of_Tables_in_Workload,
    CS_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session,
    CS_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result,
    CS_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session,
    CS_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result,
    CS_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session,
    CS_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result,
    CS_OptimizeIndexes_SELECT_Statements_Percentage
  }
}
