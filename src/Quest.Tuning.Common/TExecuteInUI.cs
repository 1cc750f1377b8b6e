namespace Quest.Tuning.Common
{
  /// <summary>
  /// How a controller hands a result to its UI; the UI side runs it on its own thread.
  /// </summary>
  public delegate object TExecuteInUI(object aAction, object bObject);
}
