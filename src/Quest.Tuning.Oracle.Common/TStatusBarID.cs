namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// The status bar's text panels.
  /// </summary>
  public enum TStatusBarID
  {
    BottomLine,
    BottomLine2,
    Message01,
    Result,
    TaskStatus
  }
}
