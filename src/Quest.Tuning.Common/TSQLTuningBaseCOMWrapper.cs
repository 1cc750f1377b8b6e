using System;
using Quest.Tuning.Common.QSOI;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Passes command strings to an engine. The engine's messages for a command go to the reply target the controller
  /// set for the calling thread (ExecuteWithReply); Execute and ExecuteNonDispatch return the engine's result code.
  /// </summary>
  public abstract class TSQLTuningBaseCOMWrapper
  {
    [ThreadStatic]
    private static Action<string> FReplyTo;

    protected abstract ISQLTuningEngine Engine { get; }

    public virtual int Execute(string aCommand)
    {
      return Engine.Execute(aCommand, FReplyTo ?? Ignore);
    }

    /// <summary>
    /// Runs aCommand without taking its messages.
    /// </summary>
    public virtual int ExecuteNonDispatch(string aCommand)
    {
      return Engine.Execute(aCommand, Ignore);
    }

    /// <summary>
    /// Execute (the virtual one, so a subclass's result check applies) with aReplyTo receiving the messages.
    /// </summary>
    internal int ExecuteWithReply(string aCommand, Action<string> aReplyTo)
    {
      Action<string> lOld = FReplyTo;
      FReplyTo = aReplyTo;
      try
      {
        return Execute(aCommand);
      }
      finally
      {
        FReplyTo = lOld;
      }
    }

    private static void Ignore(string aXML)
    {
    }
  }
}
