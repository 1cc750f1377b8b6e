namespace Quest.Tuning.Common
{
  /// <summary>
  /// Status ids of unsolicited engine messages. PreSQLSelection: the engine lists the commands it still runs so the UI
  /// can link up to them.
  /// </summary>
  public enum UIAStatus
  {
    PreSQLSelection = 1
  }
}
