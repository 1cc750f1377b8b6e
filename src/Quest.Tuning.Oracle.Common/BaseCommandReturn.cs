namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// A controller's answer to a command, as a page receives it: the command, the kind of answer and the message sent
  /// with the command.
  /// </summary>
  public class BaseCommandReturn<TCommand>
  {
    public BaseCommandReturn(TCommand aCommand, ReturnType aType, object aArgument)
    {
      Command = aCommand;
      Type = aType;
      Argument = aArgument;
    }

    public TCommand Command { get; private set; }

    public ReturnType Type { get; private set; }

    public object Argument { get; private set; }

    public override string ToString()
    {
      return Command + " " + Type;
    }
  }
}
