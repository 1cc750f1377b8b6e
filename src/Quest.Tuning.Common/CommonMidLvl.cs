using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Base of a module's mid-level controls. A control registers with the module's top control under its id
  /// (RegisterBaseUserControl); from then on it calls the controller (ExecuteInController, ..._Dispatcher,
  /// ..._DispatcherLinkup, each carrying its id so replies come back to it), talks to the other registered controls
  /// (BaseExecuteUIToUI) and shares the top control's concurrency table. The static helpers keep which connection
  /// profiles this session has connected.
  /// </summary>
  public class CommonMidLvl<TBaseUI, TControl, TCommand, TUIToUI, TProcessing> : BaseXtraUserControl
    where TBaseUI : BaseUserControl
  {
    private static readonly List<string> FConnected = new List<string>();
    private object FControlID;
    private bool FLoaded;

    public TExecuteInController ExecuteInController;

    public CommonMidLvl()
    {
      ExecuteInController = CallController;
    }

    #region Registration and routing
    public object BaseUserControlObj { get; set; }

    public TBaseUI BaseUI
    {
      get { return BaseUserControlObj as TBaseUI; }
    }

    public bool HasBaseUI()
    {
      return BaseUI != null;
    }

    public void RegisterBaseUserControl(TBaseUI aBaseUI, TControl aControl)
    {
      BaseUserControlObj = aBaseUI;
      FControlID = aControl;
      aBaseUI.RegisterUserControl(aControl, this);
    }

    private TWinBaseController Controller
    {
      get { return HasBaseUI() ? BaseUI.Controller : null; }
    }

    private object CallController(object aCommand, object aMessage)
    {
      TWinBaseController lController = Controller;
      return lController != null ? lController.ExecuteInController(new TCommandWithCallerID(aCommand, FControlID), aMessage) : null;
    }

    public void ExecuteInController_Dispatcher(TCommand aCommand, object aMessage)
    {
      TWinBaseController lController = Controller;
      if (lController != null)
        lController.ExecuteInController_Dispatcher(new TCommandWithCallerID(aCommand, FControlID), aMessage);
    }

    public void ExecuteInController_DispatcherLinkup(TCommand aCommand, object aMessage)
    {
      TWinBaseController lController = Controller;
      if (lController != null)
        lController.ExecuteInController_DispatcherLinkup(new TCommandWithCallerID(aCommand, FControlID), aMessage);
    }

    /// <summary>
    /// aAction to the registered control aDestination, through the top control (which creates it first if needed).
    /// </summary>
    public object BaseExecuteUIToUI(TUIToUI aAction, TControl aDestination, object aArgument = null)
    {
      return HasBaseUI() ? BaseUI.ExecuteInUI(new TCommandWithCallerID(aAction, aDestination), aArgument) : null;
    }

    /// <summary>
    /// A key for UIStore that belongs to this control, set aKey and aMember.
    /// </summary>
    public string ComposeUIKey(string aKey, object aMember)
    {
      return FControlID + "." + aKey + "." + aMember;
    }
    #endregion

    #region Concurrency
    public bool ConcurrentHit(string aID, TProcessing aProcessing)
    {
      return HasBaseUI() && BaseUI.ConcurrentHit(aID, aProcessing);
    }

    public bool ConcurrentAdd(string aID, TProcessing aProcessing)
    {
      return HasBaseUI() && BaseUI.ConcurrentAdd(aID, aProcessing);
    }

    public void ConcurrentRemove(string aID, TProcessing aProcessing)
    {
      if (HasBaseUI())
        BaseUI.ConcurrentRemove(aID, aProcessing);
    }

    /// <summary>
    /// True when aProcessing may go ahead for set aID; otherwise shows GetConcurrentRunningMessage.
    /// </summary>
    public bool ConcurrentNoHit_ShowError(string aID, TProcessing aProcessing)
    {
      if (!ConcurrentHit(aID, aProcessing))
        return true;
      ShowMessage.Error(GetConcurrentRunningMessage(), MessageBoxButtons.OK);
      return false;
    }

    /// <summary>
    /// aProcessing may start for set aID when nothing blocks it and both profiles connect; it is then recorded as
    /// running.
    /// </summary>
    public bool IsActionAllowedCheckConnection(string aID, TProcessing aProcessing, string aSourceConnectionProfile, string aConnectionProfile)
    {
      if (!ConcurrentNoHit_ShowError(aID, aProcessing))
        return false;
      if ((!string.IsNullOrEmpty(aSourceConnectionProfile) && !CheckConnection(aSourceConnectionProfile))
        || (!string.IsNullOrEmpty(aConnectionProfile) && !CheckConnection(aConnectionProfile)))
        return false;
      return ConcurrentAdd(aID, aProcessing);
    }

    protected virtual string GetConcurrentRunningMessage()
    {
      return "Another process is running. Try again when it has finished.";
    }
    #endregion

    #region Connections
    /// <summary>
    /// Connects aConnectionProfile unless this session already has (asking for the password if needed).
    /// </summary>
    public static bool CheckConnection(string aConnectionProfile)
    {
      if (string.IsNullOrEmpty(aConnectionProfile))
        return false;
      if (IsConnectedAlready(aConnectionProfile))
        return true;
      if (!TConnectionManager.FormCheckProfile(aConnectionProfile))
        return false;
      Connected(aConnectionProfile);
      return true;
    }

    /// <summary>
    /// Records that aConnectionProfile is connected.
    /// </summary>
    public static void Connected(string aConnectionProfile)
    {
      lock (FConnected)
      {
        if (!IsConnectedAlready(aConnectionProfile))
          FConnected.Add(ReverseConnectionString(aConnectionProfile));
      }
    }

    public static bool IsConnectedAlready(string aConnectionProfile)
    {
      if (string.IsNullOrEmpty(aConnectionProfile))
        return false;
      lock (FConnected)
        return FConnected.Exists(p => IsSameConnection(p, aConnectionProfile));
    }

    /// <summary>
    /// True when this session connected aConnectionProfile and the database still answers.
    /// </summary>
    public static bool IsConnected(string aConnectionProfile)
    {
      if (!IsConnectedAlready(aConnectionProfile))
        return false;
      using (TDBAccessHelper lHelper = new TDBAccessHelper(aConnectionProfile))
      {
        if (lHelper.CheckConnection())
          return true;
      }
      lock (FConnected)
        FConnected.RemoveAll(p => IsSameConnection(p, aConnectionProfile));
      return false;
    }

    public static bool IsSameConnection(string a, string b)
    {
      return string.Equals(ReverseConnectionString(a), ReverseConnectionString(b), StringComparison.Ordinal);
    }

    /// <summary>
    /// The profile as shown to the user: "USER@DATABASE".
    /// </summary>
    public static string ReverseConnectionString(string aConnectionProfile)
    {
      if (string.IsNullOrEmpty(aConnectionProfile))
        return string.Empty;
      string[] lParts = ConnectionProfile.Split(aConnectionProfile);
      return ConnectionProfile.Compose(lParts[0], lParts[1]);
    }

    /// <summary>
    /// The database's schemas; aRemoveSYS leaves out SYS.
    /// </summary>
    public List<string> GetSchemaFromDB(string aConnectionProfile, bool aRemoveSYS)
    {
      List<string> lSchemas = new List<string>();
      using (TDBAccessHelper lHelper = new TDBAccessHelper(aConnectionProfile))
      {
        DataTable lTable = lHelper.Schemas;
        if (lTable != null)
        {
          foreach (DataRow lRow in lTable.Rows)
          {
            string lSchema = Convert.ToString(lRow[0]);
            if (!(aRemoveSYS && lSchema == "SYS"))
              lSchemas.Add(lSchema);
          }
        }
      }
      return lSchemas;
    }
    #endregion

    /// <summary>
    /// Called once, when the control is first loaded.
    /// </summary>
    protected virtual void OnFirstLoad()
    {
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if (!FLoaded && !DesignMode)
      {
        FLoaded = true;
        OnFirstLoad();
      }
    }
  }
}
