namespace Quest.Tuning.Common
{
  /// <summary>
  /// A command (or UI action) together with the id of the control that sent it or is to receive it.
  /// </summary>
  public class TCommandWithCallerID
  {
    public TCommandWithCallerID(object aActionCommand, object aUserControlID)
    {
      ActionCommand = aActionCommand;
      UserControlID = aUserControlID;
    }

    public object ActionCommand { get; private set; }

    public object UserControlID { get; private set; }

    public override string ToString()
    {
      return ActionCommand + " -> " + UserControlID;
    }
  }
}
