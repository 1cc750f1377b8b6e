namespace Quest.Tuning.Common.Business
{
  /// <summary>
  /// One command waiting or running in a dispatcher queue. Context is the message sent with it; Action is what the
  /// controller asked of it (ProcessAbortRequest marks it Abort).
  /// </summary>
  public class ADispatcher
  {
    public object Context;
    public TActionInDispatcher Action = TActionInDispatcher.None;

    internal ADispatcher(string aCallerName, object aCommand, object aMessage, string aLinkupXML)
    {
      CallerName = aCallerName;
      Command = aCommand;
      Context = aMessage;
      LinkupXML = aLinkupXML;
    }

    internal string CallerName { get; private set; }

    internal object Command { get; private set; }

    /// <summary>
    /// For a command the engine already runs (linkup): the engine's XML of it. Null for a new command.
    /// </summary>
    internal string LinkupXML { get; private set; }

    /// <summary>
    /// The command's XML as the engine knows it; set when it starts.
    /// </summary>
    internal string SentXML;

    internal TSQLTuningBaseCOMWrapper Engine;

    internal bool Started;

    /// <summary>
    /// The last message the engine sent for it.
    /// </summary>
    internal string LastXML;

    /// <summary>
    /// Held while one of its messages is processed, so they reach the controller one at a time.
    /// </summary>
    internal readonly object MessageLock = new object();
  }
}
