namespace Quest.Tuning.Common
{
  /// <summary>
  /// Reads the command out of a plain command or a TCommandWithCallerID.
  /// </summary>
  public static class TOracleCommonUtil
  {
    public static bool IsCommand<T>(object aCommand)
    {
      return Unwrap(aCommand) is T;
    }

    public static T ExtractCommand<T>(object aCommand)
    {
      return (T)Unwrap(aCommand);
    }

    private static object Unwrap(object aCommand)
    {
      TCommandWithCallerID lCommand = aCommand as TCommandWithCallerID;
      return lCommand != null ? lCommand.ActionCommand : aCommand;
    }
  }
}
