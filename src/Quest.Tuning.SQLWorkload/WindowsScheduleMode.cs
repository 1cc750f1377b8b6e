namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// How a schedule repeats. The capitalised names are the engine tokens; the mixed-case ones
  /// are the same values as other callers spell them. Hourly and During are used only locally.
  /// </summary>
  public enum WindowsScheduleMode
  {
    None,
    NONE = None,
    Once,
    ONCE = Once,
    Daily,
    DAILY = Daily,
    Weekly,
    WEEKLY = Weekly,
    Monthly,
    MONTHLY = Monthly,
    ONSTART,
    ONLOGON,
    ONIDLE,
    Hourly,
    During
  }
}
