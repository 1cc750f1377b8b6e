namespace Quest.Tuning.Common.Business
{
  /// <summary>
  /// What is asked of a dispatched command: nothing (run it), or to abort or pause it.
  /// </summary>
  public enum TActionInDispatcher
  {
    None,
    Abort,
    Pause
  }
}
