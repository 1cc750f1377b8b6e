namespace Quest.Tuning.Common
{
  /// <summary>
  /// A synchronous call from a mid-level control into its controller; returns the controller's answer.
  /// </summary>
  public delegate object TExecuteInController(object aCommand, object aMessage);
}
