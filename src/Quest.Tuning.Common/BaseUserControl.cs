using System.Collections.Generic;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The module's top control. Its mid-level controls register here by id (CommonMidLvl.RegisterBaseUserControl), so
  /// actions from the controller and from other controls reach them; it also holds the module's concurrency table:
  /// per set id, the tasks running, and per action, the tasks that block it (AddConcurrentRule).
  /// </summary>
  public class BaseUserControl : BaseXtraUserControl
  {
    private readonly Dictionary<object, BaseXtraUserControl> FUserControls = new Dictionary<object, BaseXtraUserControl>();
    private readonly Dictionary<object, List<object>> FConcurrentRules = new Dictionary<object, List<object>>();
    private readonly Dictionary<string, List<object>> FRunning = new Dictionary<string, List<object>>();

    /// <summary>
    /// The controller this control's pages call; set by the controller made with this control's ExecuteInUI.
    /// </summary>
    internal TWinBaseController Controller { get; set; }

    /// <summary>
    /// aAction (a TCommandWithCallerID) to the control it names, on the UI thread.
    /// </summary>
    public virtual object ExecuteInUI(object aAction, object bObject)
    {
      if (InvokeRequired)
        return Invoke(new TExecuteInUI(ExecuteInUI), aAction, bObject);
      TCommandWithCallerID lAction = aAction as TCommandWithCallerID;
      return lAction != null ? ExecuteInUIToUserControl(lAction, bObject) : null;
    }

    public object ExecuteInUIToUserControl(TCommandWithCallerID aAction, object bObject)
    {
      BaseXtraUserControl lControl;
      if (aAction.UserControlID == null || !FUserControls.TryGetValue(aAction.UserControlID, out lControl) || lControl.IsDisposed)
        return null;
      return lControl.ExecuteInUIFromUserControl(aAction.ActionCommand, bObject);
    }

    internal void RegisterUserControl(object aID, BaseXtraUserControl aControl)
    {
      FUserControls[aID] = aControl;
    }

    /// <summary>
    /// aActionToCheck is refused for a set while one of aActionAtConcurrentTable runs for it. The status lists name
    /// generation-level conditions; the module passes none.
    /// </summary>
    public void AddConcurrentRule(object aActionToCheck, object aStatusToCheck, List<object> aActionAtConcurrentTable, List<object> aStatusAtConcurrentTable)
    {
      FConcurrentRules[aActionToCheck] = aActionAtConcurrentTable;
    }

    /// <summary>
    /// True when a task that blocks aAction runs for set aID; an action without a rule is blocked by itself.
    /// </summary>
    internal bool ConcurrentHit(string aID, object aAction)
    {
      List<object> lBlockers;
      if (!FConcurrentRules.TryGetValue(aAction, out lBlockers))
        lBlockers = new List<object> { aAction };
      List<object> lRunning;
      if (!FRunning.TryGetValue(aID ?? string.Empty, out lRunning))
        return false;
      return lBlockers.Exists(b => lRunning.Contains(b));
    }

    /// <summary>
    /// Records aTask as running for set aID, unless it is blocked; false when blocked.
    /// </summary>
    internal bool ConcurrentAdd(string aID, object aTask)
    {
      if (ConcurrentHit(aID, aTask))
        return false;
      List<object> lRunning;
      if (!FRunning.TryGetValue(aID ?? string.Empty, out lRunning))
        FRunning[aID ?? string.Empty] = lRunning = new List<object>();
      lRunning.Add(aTask);
      return true;
    }

    internal void ConcurrentRemove(string aID, object aTask)
    {
      List<object> lRunning;
      if (FRunning.TryGetValue(aID ?? string.Empty, out lRunning))
        lRunning.Remove(aTask);
    }
  }
}
