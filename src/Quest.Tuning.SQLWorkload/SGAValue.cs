namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// What the SQL-area chart groups by.
  /// </summary>
  public enum SGAValue
  {
    Schema,
    Module,
    Action
  }
}
