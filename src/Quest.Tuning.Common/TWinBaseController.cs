using System;
using System.Collections.Generic;
using System.Threading;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Base of a module's controller. The UI reaches it three ways:
  /// ExecuteInController (synchronous: ProcessUIRequest, which runs commands with ExecuteInEngine),
  /// ExecuteInController_Dispatcher (ProcessUIRequest_Dispatcher, which queues commands with ExecuteInDispatcher) and
  /// ExecuteInController_DispatcherLinkup (ProcessUIRequest_DispatcherLinkup, for commands the engine already runs).
  /// Each dispatcher queue has one worker thread that runs its commands in order; every message the engine sends for a
  /// command goes to ProcessEngineRequest. Results reach the UI through the TExecuteInUI delegate, which runs them on
  /// the UI thread. Controllers are registered by their TMessageLocation, so others can reach them.
  /// </summary>
  public abstract class TWinBaseController
  {
    private static readonly Dictionary<TMessageLocation, TWinBaseController> FControllers = new Dictionary<TMessageLocation, TWinBaseController>();
    /// <summary>Each command type's answer class (see Answer), found once.</summary>
    private static readonly Dictionary<Type, Type> FReturnTypes = new Dictionary<Type, Type>();
    private readonly TExecuteInUI FExecuteInUI;
    private readonly List<TDispatcherQueue> FQueues = new List<TDispatcherQueue>();
    private readonly object FEngineLock = new object();
    private TSQLTuningBaseCOMWrapper[] FEngines;
    private Func<string, bool> FProfileCheck;

    protected TWinBaseController(TMessageLocation aLocation, TExecuteInUI aExecuteInUI, int aNumDispatcherQueue)
    {
      FExecuteInUI = aExecuteInUI;
      // The UI control that hands over its ExecuteInUI is the one whose pages call this controller.
      BaseUserControl lUI = aExecuteInUI != null ? aExecuteInUI.Target as BaseUserControl : null;
      if (lUI != null)
        lUI.Controller = this;
      lock (FControllers)
        FControllers[aLocation] = this;
      for (int i = 0; i < aNumDispatcherQueue; i++)
        AddDispatcherQueue();
    }

    #region The UI's calls
    public object ExecuteInController(object aCommand, object aMessage)
    {
      return ProcessUIRequest(aCommand, aMessage);
    }

    public void ExecuteInController_Dispatcher(object aCommand, object aMessage)
    {
      ProcessUIRequest_Dispatcher(aCommand, aMessage);
    }

    public void ExecuteInController_DispatcherLinkup(object aCommand, object aMessage)
    {
      ProcessUIRequest_DispatcherLinkup(aCommand, aMessage);
    }

    /// <summary>
    /// The host tells the controller its tab became the active one.
    /// </summary>
    public void UpdateActiveTab(string aXML)
    {
      ProcessUpdateActiveTab(aXML);
    }
    #endregion

    #region Synchronous path
    /// <summary>
    /// Runs aXML in the engine and returns the messages it sent, one entry each. A failure comes back as an error
    /// document (TNonDispatchCOMError). Messages the engine sends after the call has returned are unsolicited ones and
    /// go to ProcessEngineRequest without a command.
    /// </summary>
    protected List<string> ExecuteInEngine(object aCommand, object aMessage, string aXML)
    {
      List<string> lReplies = new List<string>();
      bool lReturned = false;
      if (string.IsNullOrEmpty(aXML))
        return lReplies;
      try
      {
        ProcessUsageStatisticsCollection(aCommand, aMessage);
        GetEngine(aCommand).ExecuteWithReply(aXML, aReply =>
        {
          lock (lReplies)
          {
            if (!lReturned)
            {
              lReplies.Add(aReply);
              return;
            }
          }
          OnEngineMessage(null, aReply);
        });
      }
      catch (Exception ex)
      {
        TLogMessage.SendException(LogCategory.error, ex);
        lock (lReplies)
          lReplies.Add(TNonDispatchCOMError.ToXML(ex.Message));
      }
      lock (lReplies)
      {
        lReturned = true;
        return new List<string>(lReplies);
      }
    }
    #endregion

    #region Dispatcher path
    /// <summary>
    /// aProfileCheck is asked about each connection profile a dispatched set carries before the command is queued.
    /// </summary>
    protected void SetDispatcherProfileCheckDelegate(Func<string, bool> aProfileCheck)
    {
      FProfileCheck = aProfileCheck;
    }

    /// <summary>
    /// Adds a dispatcher queue with its own worker thread and returns its index.
    /// </summary>
    protected int AddDispatcherQueue()
    {
      lock (FQueues)
      {
        FQueues.Add(new TDispatcherQueue(this));
        return FQueues.Count - 1;
      }
    }

    /// <summary>
    /// Queues each command with its message on the queue ProcessGetDispatcherQueue chooses.
    /// </summary>
    protected void ExecuteInDispatcher(string[] aCallerNames, object[] aCommands, object[] aMessages)
    {
      for (int i = 0; i < aCommands.Length; i++)
      {
        if (ProfilesChecked(aCommands[i], aMessages[i]))
          Dispatch(new ADispatcher(Name(aCallerNames, i), aCommands[i], aMessages[i], null));
      }
    }

    /// <summary>
    /// Links up with commands the engine already runs: aXMLReturns holds the engine's XML of each. When
    /// aProcessReturns is set, that XML first goes to ProcessEngineRequest as the command's latest message.
    /// </summary>
    protected void ExecuteInDispatcherLinkUp(string[][] aCallerNameLists, object[] aCommands, object[] aMessages, string[] aXMLReturns, bool aProcessReturns)
    {
      for (int i = 0; i < aCommands.Length; i++)
      {
        string[] lNames = aCallerNameLists.Length > 0 ? aCallerNameLists[Math.Min(i, aCallerNameLists.Length - 1)] : null;
        ADispatcher lDispatcher = new ADispatcher(Name(lNames, 0), aCommands[i], aMessages[i], aXMLReturns[i] ?? string.Empty);
        if (aProcessReturns)
          OnEngineMessage(lDispatcher, aXMLReturns[i]);
        Dispatch(lDispatcher);
      }
    }

    /// <summary>
    /// ProcessAbortRequest marks the dispatchers to abort; running ones are told to stop, waiting ones are dropped
    /// when their turn comes. Returns without waiting.
    /// </summary>
    protected void AbortAndReturn(object aCommand, object aMessage)
    {
      List<ADispatcher> lDispatchers = AllDispatchers();
      ProcessAbortRequest(aCommand, aMessage, lDispatchers);
      ProcessAbortHandle(Stop(lDispatchers, TActionInDispatcher.Abort));
    }

    /// <summary>
    /// As AbortAndReturn, with ProcessPauseRequest marking the dispatchers to pause.
    /// </summary>
    protected void PauseAndReturn(object aCommand, object aMessage)
    {
      List<ADispatcher> lDispatchers = AllDispatchers();
      ProcessPauseRequest(aCommand, aMessage, lDispatchers);
      Stop(lDispatchers, TActionInDispatcher.Pause);
    }

    private void Dispatch(ADispatcher aDispatcher)
    {
      int lIndex = ProcessGetDispatcherQueue(aDispatcher.Command, aDispatcher.Context);
      TDispatcherQueue lQueue;
      lock (FQueues)
        lQueue = FQueues[lIndex];
      lQueue.Add(aDispatcher);
    }

    private bool ProfilesChecked(object aCommand, object aMessage)
    {
      BaseSet lSet = aMessage as BaseSet;
      if (FProfileCheck == null || lSet == null)
        return true;
      foreach (string lProfile in new string[] { lSet.SourceConnectionProfile, lSet.ConnectionProfile })
      {
        if (!string.IsNullOrEmpty(lProfile) && !FProfileCheck(lProfile))
        {
          OnEngineMessage(new ADispatcher("", aCommand, aMessage, null), TNonDispatchCOMError.ToXML(string.Format("The connection profile {0} cannot be used.", lProfile)));
          return false;
        }
      }
      return true;
    }

    private List<ADispatcher> AllDispatchers()
    {
      List<ADispatcher> lList = new List<ADispatcher>();
      lock (FQueues)
      {
        foreach (TDispatcherQueue lQueue in FQueues)
          lQueue.CopyTo(lList);
      }
      return lList;
    }

    /// <summary>
    /// Sends the engine &lt;Abort&gt; or &lt;Pause&gt; around the XML of each marked dispatcher that runs.
    /// </summary>
    private List<ADispatcher> Stop(List<ADispatcher> aDispatchers, TActionInDispatcher aAction)
    {
      List<ADispatcher> lMarked = aDispatchers.FindAll(d => d.Action == aAction);
      foreach (ADispatcher lDispatcher in lMarked)
      {
        TSQLTuningBaseCOMWrapper lEngine = null;
        string lXML = null;
        lock (lDispatcher)
        {
          if (lDispatcher.Started)
          {
            lEngine = lDispatcher.Engine;
            lXML = lDispatcher.SentXML;
          }
        }
        if (lEngine == null || string.IsNullOrEmpty(lXML))
          continue;
        try
        {
          lEngine.ExecuteNonDispatch(TXMLOperator.Envelope(aAction == TActionInDispatcher.Abort ? TXMLOperator.Z_Abort : TXMLOperator.Z_Pause, lXML));
        }
        catch (Exception ex)
        {
          TLogMessage.SendException(LogCategory.error, ex);
        }
      }
      return lMarked;
    }

    /// <summary>
    /// On a queue's worker thread: runs one dispatcher, or, if it was aborted or paused before its turn, ends it with
    /// an abort or pause message.
    /// </summary>
    private void Run(ADispatcher aDispatcher)
    {
      try
      {
        if (aDispatcher.Action == TActionInDispatcher.None && aDispatcher.LinkupXML == null)
          PreProcess(aDispatcher);
        string lXML = null;
        lock (aDispatcher)
        {
          if (aDispatcher.Action == TActionInDispatcher.None)
          {
            aDispatcher.SentXML = aDispatcher.LinkupXML ?? ProcessGetXML(aDispatcher.Command, aDispatcher.Context, TGetXMLType.fortransfer);
            lXML = aDispatcher.LinkupXML != null ? TXMLOperator.Envelope(TXMLOperator.Z_Linkup, aDispatcher.LinkupXML) : aDispatcher.SentXML;
            aDispatcher.Engine = GetEngine(aDispatcher.Command);
            aDispatcher.Started = true;
          }
        }
        if (!aDispatcher.Started)
          OnEngineMessage(aDispatcher, "<" + (aDispatcher.Action == TActionInDispatcher.Pause ? TXMLOperator.Z_Pause : TXMLOperator.Z_Abort) + "/>");
        else if (!string.IsNullOrEmpty(lXML))
        {
          if (aDispatcher.LinkupXML == null)
          {
            ProcessUsageStatisticsCollection(aDispatcher.Command, aDispatcher.Context);
            Answer(aDispatcher.Command as TCommandWithCallerID, ReturnType.BEGINRETURN, aDispatcher.Context);
          }
          aDispatcher.Engine.ExecuteWithReply(lXML, aReply => OnEngineMessage(aDispatcher, aReply));
        }
      }
      catch (Exception ex)
      {
        TLogMessage.SendException(LogCategory.error, ex);
        OnEngineMessage(aDispatcher, TNonDispatchCOMError.ToXML(ex.Message));
      }
      try
      {
        object lCommand = aDispatcher.Command;
        object lMessage = aDispatcher.Context;
        ProcessOnCompleteHandle(ref lCommand, ref lMessage, aDispatcher.LastXML, aDispatcher.Action);
        Answer(lCommand as TCommandWithCallerID, ReturnType.Return, lMessage);
      }
      catch (Exception ex)
      {
        TLogMessage.SendException(LogCategory.error, ex);
      }
    }

    /// <summary>
    /// Runs the command ProcessGetPreProcInfo asks to run first, and hands its messages to ProcessHandlePrePrcess.
    /// </summary>
    private void PreProcess(ADispatcher aDispatcher)
    {
      object lPreCommand;
      object lPreMessage;
      ProcessGetPreProcInfo(aDispatcher.Command, aDispatcher.Context, out lPreCommand, out lPreMessage);
      if (lPreCommand != null)
        ProcessHandlePrePrcess(aDispatcher.Command, aDispatcher.Context, ExecuteInEngine(lPreCommand, lPreMessage, ProcessGetXML(lPreCommand, lPreMessage, TGetXMLType.fortransfer)));
    }

    /// <summary>
    /// One engine message: to ProcessOnProgressHandle and ProcessEngineRequest with its dispatcher's command and
    /// message, or without a command when it belongs to none.
    /// </summary>
    private void OnEngineMessage(ADispatcher aDispatcher, string aXML)
    {
      try
      {
        if (aDispatcher == null)
        {
          ProcessEngineRequest(null, null, aXML);
          return;
        }
        lock (aDispatcher.MessageLock)
        {
          aDispatcher.LastXML = aXML;
          ProcessOnProgressHandle(aDispatcher.Command, aDispatcher.Context, aXML, aDispatcher.Action);
          ProcessEngineRequest(aDispatcher.Command, aDispatcher.Context, aXML);
        }
      }
      catch (Exception ex)
      {
        TLogMessage.SendException(LogCategory.error, ex);
      }
    }

    private static string Name(string[] aNames, int aIndex)
    {
      return aNames != null && aNames.Length > 0 ? aNames[Math.Min(aIndex, aNames.Length - 1)] : string.Empty;
    }

    private class TDispatcherQueue
    {
      private readonly TWinBaseController FOwner;
      private readonly Queue<ADispatcher> FWaiting = new Queue<ADispatcher>();
      private ADispatcher FRunning;
      private Thread FThread;

      public TDispatcherQueue(TWinBaseController aOwner)
      {
        FOwner = aOwner;
      }

      public void Add(ADispatcher aDispatcher)
      {
        lock (FWaiting)
        {
          FWaiting.Enqueue(aDispatcher);
          if (FThread == null)
          {
            FThread = new Thread(Work);
            FThread.IsBackground = true;
            FThread.Name = "Dispatcher";
            FThread.Start();
          }
          Monitor.Pulse(FWaiting);
        }
      }

      public void CopyTo(List<ADispatcher> aList)
      {
        lock (FWaiting)
        {
          if (FRunning != null)
            aList.Add(FRunning);
          aList.AddRange(FWaiting);
        }
      }

      private void Work()
      {
        while (true)
        {
          ADispatcher lNext;
          lock (FWaiting)
          {
            while (FWaiting.Count == 0)
              Monitor.Wait(FWaiting);
            lNext = FRunning = FWaiting.Dequeue();
          }
          FOwner.Run(lNext);
          lock (FWaiting)
            FRunning = null;
        }
      }
    }
    #endregion

    #region Engines, other controllers, the UI
    private TSQLTuningBaseCOMWrapper GetEngine(object aCommand)
    {
      TSQLTuningBaseCOMWrapper[] lEngines;
      lock (FEngineLock)
        lEngines = FEngines = FEngines ?? ProcessCreateActualCOM();
      return lEngines[ProcessGetEngineQueue(aCommand, lEngines)];
    }

    /// <summary>
    /// Hands aMessage to the controller registered for aLocation (its ProcessBroadcastRequest). With none there, the
    /// hand-off is the end of the job.
    /// </summary>
    protected void ExecuteInControllerImmediately(TMessageLocation aLocation, WorkflowControllerCommandType aCommand, object aMessage)
    {
      TWinBaseController lTarget;
      lock (FControllers)
        FControllers.TryGetValue(aLocation, out lTarget);
      if (lTarget != null)
        lTarget.ProcessBroadcastRequest(aCommand, aMessage);
      else
        TLogMessage.SendLog(LogCategory.DttUIAOracle, string.Format("{0} handed to {1}; no controller is registered there.", aCommand, aLocation));
    }

    protected object ExecuteInUI(TCommandWithCallerID aCommand, object aMessage)
    {
      return FExecuteInUI != null ? FExecuteInUI(aCommand, aMessage) : null;
    }

    /// <summary>
    /// Tells the caller of a dispatched command that it begins or has ended, with an answer of the command family's
    /// own return class (the class of the command type's assembly that derives from BaseCommandReturn of it).
    /// </summary>
    private void Answer(TCommandWithCallerID aCommand, ReturnType aType, object aMessage)
    {
      if (aCommand == null || aCommand.ActionCommand == null)
        return;
      Type lCommandType = aCommand.ActionCommand.GetType();
      Type lReturnType;
      lock (FReturnTypes)
      {
        if (!FReturnTypes.TryGetValue(lCommandType, out lReturnType))
        {
          Type lBase = typeof(BaseCommandReturn<>).MakeGenericType(lCommandType);
          lReturnType = Array.Find(lCommandType.Assembly.GetTypes(), t => t.IsSubclassOf(lBase) && !t.IsAbstract);
          FReturnTypes[lCommandType] = lReturnType;
        }
      }
      if (lReturnType != null)
        ExecuteInUI(new TCommandWithCallerID(Activator.CreateInstance(lReturnType, aCommand.ActionCommand, aType, aMessage), aCommand.UserControlID), aMessage);
    }
    #endregion

    #region What a controller supplies
    public abstract int ProcessGetDispatcherQueue(object aCommand, object aContext);
    public abstract int ProcessGetEngineQueue(object aCommand, TSQLTuningBaseCOMWrapper[] aEngineList);
    public abstract TSQLTuningBaseCOMWrapper[] ProcessCreateActualCOM();
    public abstract string ProcessGetXML(object aCommand, object aMessage, TGetXMLType aGetXMLType);
    public abstract void ProcessGetPreProcInfo(object aCommand, object aMessage, out object aPreCommand, out object aPreMessage);
    public abstract void ProcessHandlePrePrcess(object aCommand, object aMessage, object aMsgRtn);
    public abstract object ProcessUIRequest(object aCommand, object aMessage);
    public abstract object ProcessUIRequest_Dispatcher(object aCommand, object aMessage);
    public abstract object ProcessUIRequest_DispatcherLinkup(object aCommand, object aMessage);
    public abstract string ProcessEngineRequest(object aCommand, object aMessageSent, string aMessageReturn);
    public abstract object ProcessBroadcastRequest(object aCommand, object aMessage);
    public abstract void ProcessOnProgressHandle(object aCommand, object aMessage, string aXMLReturn, TActionInDispatcher aDispatcherAction);
    public abstract void ProcessOnCompleteHandle(ref object aCommand, ref object aMessage, string aXMLReturn, TActionInDispatcher aDispatcherAction);
    public abstract void ProcessAbortRequest(object aCommand, object aMessage, object aDispatcherList);
    public abstract void ProcessPauseRequest(object aCommand, object aMessage, object aDispatcherList);
    public abstract void ProcessUpdateActiveTab(string aXML);
    public abstract void ProcessAbortHandle(object aDispatcherList);
    public abstract void ProcessUsageStatisticsCollection(object aCommand, object aMessage);
    #endregion
  }
}
