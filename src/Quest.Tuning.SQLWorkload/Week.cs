namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Week of the month for a monthly schedule.
  /// </summary>
  public enum Week
  {
    NONE,
    FIRST,
    SECOND,
    THIRD,
    FOURTH,
    LAST
  }
}
