namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Kind of a SQL statement. SELECT is the spelling some callers use for Select.
  /// </summary>
  public enum TSQLStatementType
  {
    Select,
    SELECT = Select,
    Insert,
    Update,
    Delete,
    Merge
  }
}
