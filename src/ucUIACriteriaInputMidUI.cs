/*
 * Runs the page where a workload's collection criteria are entered for one source (AWR, PA, SGA or
 * Manual). SwitchSource decides which criteria control and chart are shown, and GrabInputValues
 * turns the inputs into a Set for the controller. A connection choice goes through UseConnection,
 * which connects if needed, then CheckPrivilegeUpdateSchemaUpdateChart, which records the outcome
 * per source in OKConnection and calls RefreshChart. RefreshChart sends asynchronous controller
 * commands, and their replies return through ExecuteInUIFromUserControl to the Return* handlers
 * that fill the charts. Endisable recomputes enabled and visible states after changes, and the
 * UserChanging flag pauses it and the change handlers while code writes into controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
  public partial class ucUIACriteriaInputMidUI : Quest.Tuning.Oracle.UIA.UIAPageMidLvl
  {
    /// <summary>
    /// Registers this page with the base control under UIAControl.CollectCriteria and passes the
    /// same base control on to the manual-input page. ucManualInput1 is created only when the
    /// constructor runs outside design mode, so this relies on that having happened.
    /// </summary>
    internal void LinkBaseUserControl( ucUIABaseUI ucUIABaseUI)
    {
      this.RegisterBaseUserControl(ucUIABaseUI, UIAControl.CollectCriteria );
      ucManualInput1.LinkBaseUserControl(ucUIABaseUI);
    }

    /// <summary>
    /// Text of the reset link that YellowPanelReason puts into the top panel for aborted, running
    /// and other non-setup states. The two Z_Reset_* messages below add Z_Abort to the state
    /// message for a failed reset.
    /// </summary>
    string Z_LinkText_ResetWorkload = rcUIA.CollectSQLAgain;
    private readonly string Z_Reset_ResetCollectError = UIAString.ToStateMessage(SetState.SCErrorResetCollect) + "." + Z_Abort;
    private readonly string Z_Reset_ResetResultError = UIAString.ToStateMessage(SetState.SCErrorResetResult) + "." + Z_Abort;
    /// <summary>
    /// Link IDs embedded in the RTF links; rchEdt_LinkClicked switches on these exact values to
    /// choose between resetting the collection and resetting the result.
    /// </summary>
    const string Z_LinkID_ResetCollect = "ID_ResetCollect";
    const string Z_LinkID_ResetResult = "ID_ResetResult";
    string Z_ConnectToViewWorkload = rcUIA.ConnectToViewWorkload;
    /// <summary>
    /// Being a const, this can be used in the readonly field initializers above even though it is
    /// declared after them.
    /// </summary>
    const string Z_Abort = @" (\{0\})";

    /// <summary>
    /// Drill level of the SGA item chart: Schema, or Module or Action under the schema chosen in
    /// ucCriteriaSGA1. SGAChartTitle, RefreshSGAChart and the selection handler all branch on it.
    /// </summary>
    SGAValue FSGAValue = SGAValue.Schema;
    /// <summary>
    /// Source now shown; only SwitchSource assigns it. It is the first key into OKConnection and
    /// decides which criteria control, chart and help topic apply.
    /// </summary>
    CollectSource FSource = CollectSource.None;

    /// <summary>
    /// True when control changes come from the user. Clear, Populate and the success path of
    /// CheckPrivilegeUpdateSchemaUpdateChart set it false while they write into controls, so
    /// Endisable, UseConnection, DateChanged and dropdown_EditValueChanged do not react to those
    /// writes.
    /// </summary>
    bool UserChanging = true;
    /// <summary>
    /// True only while UseConnection is inside CheckConnection. TConnectionManager_OnConnected
    /// reads it and skips its own privilege check, because UseConnection runs that check right
    /// after the connection is made.
    /// </summary>
    bool IsCheckConnectionOfSelfConnectionEdit = false;
    /// <summary>
    /// Once true, choosing a new source no longer replaces the name with the source's default.
    /// textEditWorkloadName_TextChanged, UpdateSetName and UpdateSetNameToUserDefinedWorkloadName
    /// set it.
    /// </summary>
    bool IsUserDefinedWorkloadName = false;
    /// <summary>
    /// Built in code by InitManualInputUI instead of InitializeComponent. SwitchSource shows it in
    /// place of pnlCriteria when the source is Manual.
    /// </summary>
    private ucUIAManualInputMidUI ucManualInput1;

    #region Clear and Populate by written into input fields.
    /// <summary>
    /// Puts every input back to its empty default with user reactions paused. prevConn is cleared
    /// so the next Leave of the connection chooser treats any selection as new. SwitchSource(None)
    /// runs last and hides both charts and every criteria control.
    /// </summary>
    public void Clear()
    {
      UserChanging = false;
      prevConn = null;
      ucChooseConnectionSource.lkpConnection.EditValue = null;
      // The lookup was just cleared, so HasSourceConnection returns false here and both charts are
      // told there is no connection.
      ucCriteriaTimeChart1.SetHasConnection(HasSourceConnection());
      ucCriteriaItemChart1.SetHasConnection(HasSourceConnection());
      CriteriaUtil.CriteriaToComboValue(cbbEdtSourceSchema, null, rsOracleCommon.Default);
      lblSourceConnWarning.Visible = pictureBoxSourceConn.Visible = false;
      ucCriteriaTimeChart1.ClearData();
      ucCriteriaItemChart1.ClearData();
      ucCriteriaAWR1.Populate(DateTime.Today, null, null, null);
      ucAWRSettingDisplay1.Clear();
      ucCriteriaPA1.Populate(DateTime.Today, null, null, null, null, null, null, null, null, null, null, null, null);
      FSGAValue = SGAValue.Schema;
      ucCriteriaSGA1.Schema = null;
      ucCriteriaSGA1.Module = null;
      ucCriteriaSGA1.Action = null;
      ucCriteriaTimeChart1.SetDate(DateTime.Today);
      ucManualInput1.Clear();
      SwitchSource(CollectSource.None);
      UserChanging = true;
    }

    /// <summary>
    /// Copies a stored set into the inputs with user reactions paused. The connection is chosen and
    /// SwitchSource runs before the source switch, because SwitchSource clears the charts and
    /// HasSourceConnection depends on both the profile and FSource. A null set changes nothing; a
    /// set without CollectCriteria updates only the name.
    /// </summary>
    public void Populate(Set aSet)
    {
      UserChanging = false;
      if (aSet != null)
      {
        // Cleared so the TextChanged raised by the next line is not counted as a user edit and the
        // name keeps its non-user-defined status.
        DidUserSetTextEditWorkloadName = false;
        textEditWorkloadName.Text = aSet.Name;
        Quest.Tuning.Oracle.SQLWorkload.CollectCriteria Criteria = aSet.CollectCriteria;
        if (Criteria != null)
        {
          ucChooseConnectionSource.lkpConnection.EditValue = ucChooseConnectionSource.EnsureMatch(aSet.SourceConnectionProfile);
          SwitchSource(Criteria.Source);

          ucCriteriaTimeChart1.SetHasConnection(HasSourceConnection());
          ucCriteriaItemChart1.SetHasConnection(HasSourceConnection());
          CriteriaUtil.CriteriaToComboValue(cbbEdtSourceSchema, aSet.SourceParsingSchema, rsOracleCommon.Default);

          CurrentSet.ConnectionProfile = aSet.ConnectionProfile;
          CurrentSet.ParsingSchema = aSet.ParsingSchema;

          switch (Criteria.Source)
          {
            case CollectSource.AWR:
              ucCriteriaAWR1.Populate(Criteria.Date, Criteria.SQLSchema, Criteria.Action, Criteria.Module);
              PopulateTimeChart(Criteria.SnapIDs, Criteria.SnapIDsTotal, Criteria.AWRSQLSummary, Criteria.Date);
              ucAWRSettingDisplay1.SetData(Criteria.AWRTopNSQL, Criteria.AWRRetention);
              break;
            case CollectSource.PA:
              ucCriteriaPA1.Populate(Criteria.Date,
                                    Criteria.InstanceKey, Criteria.InstanceValue,
                                    Criteria.DBUserKey, Criteria.DBUserValue,
                                    Criteria.ProgramKey, Criteria.ProgramValue,
                                    Criteria.PAModuleKey, Criteria.PAModuleValue,
                                    Criteria.PAActionKey, Criteria.PAActionValue,
                                    Criteria.PAClientInfoKey, Criteria.PAClientInfoValue
              );
              // Null is passed for the summary, which PopulateTimeChart reads only when the source
              // is AWR.
              PopulateTimeChart(Criteria.SnapIDs, Criteria.SnapIDsTotal, null, Criteria.Date);
              break;
            case CollectSource.SGA:
              ucCriteriaSGA1.Schema = Criteria.SQLSchema;
              ucCriteriaSGA1.Module = Criteria.Module;
              ucCriteriaSGA1.Action = Criteria.Action;
              PopulateItemChart(Criteria.SQLAreaStats);
              break;
            case CollectSource.Manual:
              // Reads CurrentSet rather than aSet. LoadPageContent passes CurrentSet itself, so
              // both are the same object on that path.
              if (CurrentSet.CollectCriteria != null)
              {
                this.ucManualInput1.LoadContent(CurrentSet.CollectCriteria.ScannedSQLs);
              }
              break;
            default:
              break;
          }
        }

      }
      UserChanging = true;
    }

    /// <summary>
    /// Restores the time chart from data saved with the set. Any missing piece, the filtered
    /// snapshots or, for AWR, the SQL summary, leads to one RefreshChart of all views at the end
    /// instead of a query per gap. Example: an AWR set with SnapIDs saved but AWRSQLSummary null
    /// draws the saved views, then refreshes everything including the count chart. RefreshChart
    /// does nothing unless the set is in SetupCriteria and the profile is connected.
    /// </summary>
    private void PopulateTimeChart(List<SnapshotStat> aSnaps, List<SnapshotStat> aTotalSnaps, List<SnapshotStat> aSQLSummarySnaps, DateTime date)
    {
      bool needRefresh = false;

      //code is not pretty, but done this way so that UI will not have mysterious 2nd behavior after failing to get day's data

      ucCriteriaTimeChart1.SetDataFromCriteria(aSnaps, aTotalSnaps);

      if (this.FSource == CollectSource.AWR)
      {
        if (aSQLSummarySnaps != null)
        {
          // DB_HIST_SQL_SUMMARY is populated, so no need to requery it. this makes delete-include criteria faster
          ucCriteriaTimeChart1.PopulateSQLCountChart(aSQLSummarySnaps);
        }
        else
        {
          needRefresh = true;
        }
      }

      if (aTotalSnaps != null)
      {
        ucCriteriaTimeChart1.PopulateWorkloadChart(ChartDataType.Total, aTotalSnaps, TimeslotChartTitle(date));
      }
      if (aSnaps != null)
      {
        ucCriteriaTimeChart1.PopulateWorkloadChart(ChartDataType.FilteredView, aSnaps, TimeslotChartTitle(date));
      }
      else
      {
        needRefresh = true;
      }
      if (needRefresh)
      {
        RefreshChart(ChartDataMatchType.DifferentAll, true);
      }
    }

    /// <summary>
    /// Restores the SGA chart. SetSGAChartMode runs before drawing so SGAChartTitle uses the saved
    /// level; SetSGAChartMode also requests a refresh, which RefreshChart limits to sets in
    /// SetupCriteria with a connected profile. Null stats request a refresh without the AWR count
    /// chart.
    /// </summary>
    private void PopulateItemChart(SQLAreaStats snaps)
    {
      ucCriteriaItemChart1.SetDataFromCriteria(snaps, null);
      if (snaps != null)
      {
        SetSGAChartMode(snaps.SGAValue);
        ucCriteriaItemChart1.PopulateWorkloadChart(ChartDataType.FilteredView, snaps, SGAChartTitle());
      }
      else
      {
        RefreshChart(ChartDataMatchType.DifferentAll, false);
      }

    }

    /// <summary>
    /// Title depends on the drill level, on whether the chart is clickable, and for Module and
    /// Action on the schema already chosen. Returns an empty string if FSGAValue matches none of
    /// the three cases.
    /// </summary>
    private string SGAChartTitle()
    {
      string rtn = "";
      switch (this.FSGAValue)
      {
        case SGAValue.Schema:
          if (ucCriteriaItemChart1.CanClickChart)
          {
            rtn = string.Format(rcUIA.ClickToSelectSchemaIn0, SQLWorkloadString.ToDisplayTextPrefix(FSource));
          }
          else
          {
            rtn = string.Format(rcUIA.SchemaIn0, SQLWorkloadString.ToDisplayTextPrefix(FSource));
          }
          break;
        case SGAValue.Module:
          if (ucCriteriaItemChart1.CanClickChart)
          {
            rtn = string.Format(rcUIA.ClickToSelectModuleUnder0In1, ucCriteriaSGA1.Schema, SQLWorkloadString.ToDisplayTextPrefix(FSource));
          }
          else
          {
            rtn = string.Format(rcUIA.ModuleUnder0In1, ucCriteriaSGA1.Schema, SQLWorkloadString.ToDisplayTextPrefix(FSource));
          }
          break;
        case SGAValue.Action:
          if (ucCriteriaItemChart1.CanClickChart)
          {
            rtn = string.Format(rcUIA.ClickToSelectActionUnder0In1, ucCriteriaSGA1.Schema, SQLWorkloadString.ToDisplayTextPrefix(FSource));
          }
          else
          {
            rtn = string.Format(rcUIA.ActionUnder0In1, ucCriteriaSGA1.Schema, SQLWorkloadString.ToDisplayTextPrefix(FSource));
          }
          break;
      }
      return rtn;
    }

    /// <summary>
    /// Formats the date with the current culture's long date pattern.
    /// </summary>
    private string TimeslotChartTitle(DateTime date)
    {
      return string.Format(rcUIA.WorkloadOn, date.ToLongDateString());
    }

    #endregion

    #region constructors and initializers

    /// <summary>
    /// Wires the three ways a connection choice reaches UseConnection: closing the lookup popup,
    /// leaving the chooser, and a profile update from the chooser. It also builds the layout file
    /// name from the UIA module and dialog-box prefixes and fixes the popup's minimum size at 450
    /// by 200 pixels instead of sizing it to the editor.
    /// </summary>
    private void SetupConnectionEdit(ucChooseConnection cc)
    {
      cc.Leave += new EventHandler(cc_Leave);
      cc.lkpConnection.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(lkpConnection_Closed);
      cc.OnProfileUpdated += new ucChooseConnection.SelectedGroupEventHandler(cc_OnProfileUpdated);
      cc.ConnectionLayout.LayoutFileName = TBaseCommon.ProductModule.UIA.ToString() + TOracleCommon.TLayoutsSubName.DialogBox.ToString() + "ChooseConnection.xml";

      cc.lkpConnection.AutoSetPopupFormMinWidth=false;
      cc.lkpConnection.Properties.PopupFormMinSize = new Size(450, 200);
    }

    /// <summary>
    /// Outside design mode, OKConnection gets an empty inner dictionary for each CollectSource
    /// value, because HasSourceConnection and CheckPrivilegeUpdateSchemaUpdateChart index it by
    /// FSource without checking. The font subscription runs in both modes.
    /// </summary>
    public ucUIACriteriaInputMidUI()
    {
      InitializeComponent();
      if(!DesignMode)
      {
        InitManualInputUI();
        foreach (CollectSource cs in TCommon.EnumValues<CollectSource>())
        {
          OKConnection[cs] = new Dictionary<string, bool>();
        }

        SetupConnectionEdit(ucChooseConnectionSource);

        // The event is reached through the type name, so this page hears about every connection
        // the manager reports, not only its own. The handler moves its work onto the UI thread.
        TConnectionManager.OnConnected += new TConnectionManager.void_ConnectionProfile(TConnectionManager_OnConnected);
        ucCriteriaTimeChart1.OnGetFieldName += new OnGetFieldNameHandler(ucCriteriaChart1_OnGetFieldName);
        ucCriteriaTimeChart1.OnGetToolTip += new OnGetToolTipHandler(ucCriteriaTimeChart1_OnGetToolTip);
        ucCriteriaTimeChart1.OnRefreshChart += new EventHandler(ucCriteriaChart1_OnRefreshChart);

        ucCriteriaTimeChart1.OnSelectionChanged += ucCriteriaTimeChart1_OnSelectionChanged;
        // The time chart allows up to 12 series and the item chart 10. Both start with the blocks,
        // waits and IO series shown and the total hidden.
        ucCriteriaTimeChart1.SetMaxNumOfSeries(12);
        ucCriteriaTimeChart1.ShowSeries(CriteriaGraphData.Blocks, true);
        ucCriteriaTimeChart1.ShowSeries(CriteriaGraphData.Waits, true);
        ucCriteriaTimeChart1.ShowSeries(CriteriaGraphData.IO, true);
        ucCriteriaTimeChart1.ToggleShowTotal(false);

        ucCriteriaItemChart1.OnGetFieldName += new OnGetFieldNameHandler(ucCriteriaChart1_OnGetFieldName);
        ucCriteriaItemChart1.OnGetToolTip += new OnGetToolTipHandler(ucCriteriaItemChart1_OnGetToolTip);
        ucCriteriaItemChart1.OnRefreshChart += new EventHandler(ucCriteriaChart1_OnRefreshChart);
        ucCriteriaItemChart1.OnSelectionChanged += ucCriteriaItemChart1_OnSelectionChanged;
        ucCriteriaItemChart1.SetMaxNumOfSeries(10);
        ucCriteriaItemChart1.ShowSeries(CriteriaGraphData.Blocks, true);
        ucCriteriaItemChart1.ShowSeries(CriteriaGraphData.Waits, true);
        ucCriteriaItemChart1.ShowSeries(CriteriaGraphData.IO, true);
        ucCriteriaItemChart1.ToggleShowTotal(false);

        // Event handlers because we need to refresh charts if they change. Rest of changes are passively monitored.
        ucCriteriaAWR1.OnDateChanged += ucCriteria_OnDateChanged;
        ucCriteriaAWR1.OnDropDownEditValueChanged += dropdown_EditValueChanged;
        ucCriteriaAWR1.OnGetDBValuesArgument += ucCriteria_OnGetDBValuesArgument;
        ucCriteriaAWR1.OnGetSchema += ucCriteria_OnGetSchema;

        ucCriteriaPA1.OnDateChanged += ucCriteria_OnDateChanged;
        ucCriteriaPA1.OnDropDownEditValueChanged += dropdown_EditValueChanged;
        ucCriteriaPA1.OnGetDBKeyValuesArgument += ucCriteria_OnGetDBKeyValuesArgument;
        ucCriteriaSGA1.OnSGAValueQuery += ucCriteriaSGA1_OnSGAValueQuery;

        // Clear and Endisable run here only when a base control is already linked; otherwise
        // LoadPageContent does the first load.
        if (BaseUserControlObj != null)
        {
          Clear();
          Endisable();
        }

        InitHelp();
      }
      CustomFontUtil.Subscribe(CustomFontUserType.General, this);


    }

    /// <summary>
    /// Builds the manual-input page with fixed layout values and adds it to this control.
    /// BringToFront puts it first in z-order, so as a Fill-docked control it is laid out last and
    /// takes the space the other docked panels leave.
    /// </summary>
    private void InitManualInputUI()
    {
      this.ucManualInput1 = new ucUIAManualInputMidUI();
      ucManualInput1.Appearance.BackColor = System.Drawing.Color.Transparent;
      ucManualInput1.Appearance.Options.UseBackColor = true;
      ucManualInput1.Dock = DockStyle.Fill;
      ucManualInput1.Location = new System.Drawing.Point(0, 112);
      ucManualInput1.MinimumSize =  new System.Drawing.Size(0, 300);
      ucManualInput1.Name = "ucManualInput1";
      ucManualInput1.Padding = new Padding(36, 0, 36, 3);
      ucManualInput1.Size = new System.Drawing.Size(947, 770);
      ucManualInput1.TabIndex = 4;
      this.Controls.Add(ucManualInput1);
      this.ucManualInput1.BringToFront();
    }
    #endregion

    #region UserCustomization

    /// <summary>
    /// Applies the chosen font to the workload name box only, and skips the change once this
    /// control is disposed.
    /// </summary>
    public override void UseCustomFont(CustomFontUserType type, Font font)
    {
      if (!IsDisposed)
      {
        this.textEditWorkloadName.Font = font;
      }

    }
    #endregion

    #region user action callbacks

    /// <summary>
    /// Raised by ucCriteriaSGA1 for a drill level. Moving to another level redraws the chart at
    /// that level; a query at the current level changes nothing here.
    /// </summary>
    void ucCriteriaSGA1_OnSGAValueQuery(SGAValue aArg, object value)
    {
      if (FSGAValue != aArg)
      {
        SetSGAChartMode(aArg);
      }
    }

    /// <summary>
    /// Writes the clicked bar into the SGA criterion for the current level. Choosing a schema also
    /// clears module and action, because RefreshSGAChart asks for module and action lists under a
    /// given schema. The level itself does not change here.
    /// </summary>
    void ucCriteriaItemChart1_OnSelectionChanged(object sender, EventArgs e)
    {
      string selection = ucCriteriaItemChart1.GetSelection();
      switch (FSGAValue)
      {
        case SGAValue.Schema:
          ucCriteriaSGA1.Schema = selection;
          ucCriteriaSGA1.Module = null;
          ucCriteriaSGA1.Action = null;
          break;
        case SGAValue.Module:
          ucCriteriaSGA1.Module = selection;
          break;
        case SGAValue.Action:
          ucCriteriaSGA1.Action = selection;
          break;
      }
      Endisable();
    }

    /// <summary>
    /// Both tooltip handlers use ToPopupLabelsArgument; the third argument is false for the time
    /// chart and true for the item chart, and the version flag comes from the last privilege check.
    /// </summary>
    List<PopupLabelsEntry> ucCriteriaTimeChart1_OnGetToolTip(SnapshotStat arg, bool aFromStat)
    {
      return SQLWorkloadString.ToPopupLabelsArgument(FSource, arg, false, aFromStat, IsOracleVersionAfter9());
    }

    List<PopupLabelsEntry> ucCriteriaItemChart1_OnGetToolTip(SnapshotStat arg, bool aFromStat)
    {
      return SQLWorkloadString.ToPopupLabelsArgument(FSource, arg, true, aFromStat, IsOracleVersionAfter9());
    }

    /// <summary>
    /// The two SQL-count series share one label; every other series gets the field name that
    /// belongs to the current source.
    /// </summary>
    string ucCriteriaChart1_OnGetFieldName(CriteriaGraphData arg)
    {
      switch (arg)
      {
        case CriteriaGraphData.SQLCountOfSniped:
          return rcUIA.OfSQL;
        case CriteriaGraphData.SQLCountOfScanned:
          return rcUIA.OfSQL;
        default:
          return SQLWorkloadString.ActualStatFieldName(this.FSource, arg);
      }
    }

    void ucCriteria_OnDateChanged(object sender, EventArgs e)
    {
      DateChanged();
    }

    /// <summary>
    /// The argument is ignored. Schemas come from the source connection with removeSYS set and are
    /// cached for that profile.
    /// </summary>
    List<string> ucCriteria_OnGetSchema(string aArg)
    {
      return GetSchema(GetSourceConnectionProfile(), true);
    }

    List<string> ucCriteria_OnGetDBValuesArgument(string aArg)
    {
      return this.GetDBValuesArgument(aArg);
    }

    List<KeyValueString> ucCriteria_OnGetDBKeyValuesArgument(string aArg)
    {
      return this.GetDBKeyValuesArgument(aArg);
    }

    void ucCriteriaTimeChart1_OnSelectionChanged(object sender, EventArgs e)
    {
      Endisable();
    }
    
    /// <summary>
    /// Does nothing until a set is loaded. It requests the total view, which RefreshTimeslotChart
    /// fetches only when the time chart can show totals; for SGA, RefreshChart reloads the whole
    /// item chart.
    /// </summary>
    void ucCriteriaChart1_OnRefreshChart(object sender, EventArgs e)
    {
      // this should only happen via Connect link, need to connect first and must not have criteria yet.
      if (CurrentSet != null)
      {
        RefreshChart(ChartDataMatchType.IdenticalToTotalView, false);
      }
    }
    #endregion

    #region Help


    private void InitHelp()
    {
      hlpCriteriaInput.HelpNamespace = TOracleCommon.GetOracleHelpFile();
    }

    /// <summary>
    /// Maps the source to its help topic, with the general source topic for None, and applies it
    /// through AssignHelpTopicCascade starting at this control.
    /// </summary>
    private void AssignHelp(CollectSource aSource)
    {
      HelpTopics ht;
      switch (aSource)
      {
        case CollectSource.AWR:
          ht = HelpTopics.Arrange_Workload_AWR;
          break;
        case CollectSource.PA:
          ht = HelpTopics.Arrange_Workload_FoglightPA;
          break;
        case CollectSource.SGA:
          ht = HelpTopics.Arrange_Workload_SGA;
          break;
        case CollectSource.Manual:
          ht = HelpTopics.Arrange_Workload_Manual;
          break;
        default:
          ht = HelpTopics.Workload_Source;
          break;
      }

      THelpFile.AssignHelpTopicCascade(hlpCriteriaInput, this, ht);

    }
    #endregion

    #region user changed connectionbox should ask UserControl to set up combo box entries

    /// <summary>
    /// This handles situations where a profile was passively saved after a succesful connection.  That way user will see new connections in this page.
    /// </summary>
    /// <param name="aProfile"></param>
    void TConnectionManager_OnConnected(ConnectionProfile aProfile)
    {
      // Invoke runs the body on the UI thread and blocks the calling thread until it finishes.
      // fresh is read before Connected records the profile, so it is true only the first time a
      // profile is reported. The privilege check runs only when a set is loaded, the connection
      // did not come from UseConnection here, the profile is new, and it matches the profile
      // selected on this page.
      this.Invoke(new MethodInvoker(
        delegate
        {

          bool fresh = !CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.IsConnectedAlready(aProfile.ProfileString);
          string connprofile = aProfile.ProfileString;
          CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.Connected(connprofile);
          if (CurrentSet != null && !IsCheckConnectionOfSelfConnectionEdit && fresh)
          {
            ucChooseConnectionSource.GetConnectionInfo();
            if (CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.IsSameConnection(connprofile, GetSourceConnectionProfile()))
            {
              CheckPrivilegeUpdateSchemaUpdateChart(connprofile);
            }
          }
          Endisable();
        }
      ));
    }

    /// <summary>
    /// profile validated to exist already.
    /// </summary>
    /// <param name="cp"></param>
    private void CheckPrivilegeUpdateSchemaUpdateChart(string cp)
    {
      // Records in OKConnection whether cp can serve the current source, then fills or clears the
      // schema and charts. It never connects; cp must already be connected and pass
      // CheckPrivilege. On success the connection's current schema becomes the schema shown and
      // every view, including the AWR count chart, is refreshed. On failure the schema is emptied
      // and the charts cleared, while AWR still sends its settings panel the privilege object.
      ConnectionPrivilege p = new ConnectionPrivilege();

      if (CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.IsConnectedAlready(cp) && CheckPrivilege(cp,out p))
      {
        // Pauses user reactions while schema values are written. CheckForPARep's own Endisable
        // call below is therefore skipped, and the flag is set back before RefreshChart.
        UserChanging = false;
        OKConnection[FSource][cp] = true;
        switch (FSource)
        {
          case CollectSource.AWR:
            string schema = TConnectionManager.GetCurrentSchema(GetSourceConnectionProfile());
            cbbEdtSourceSchema.EditValue = schema;
            ucCriteriaAWR1.Schema.EditValue = schema;
            ucCriteriaTimeChart1.SetHasConnection(HasSourceConnection());
            ucAWRSettingDisplay1.PerformQueryAndDisplayResult(p, cp);
            break;
          case CollectSource.PA:
            // Fills ValidPA for this profile. IsPAValidated reads it in Endisable to decide
            // whether the PA criteria may be used.
            CheckForPARep();
            string schema2 = TConnectionManager.GetCurrentSchema(GetSourceConnectionProfile());
            cbbEdtSourceSchema.EditValue = schema2;
            ucCriteriaTimeChart1.SetHasConnection(HasSourceConnection());
            break;
          case CollectSource.SGA:
            string schema3 = TConnectionManager.GetCurrentSchema(GetSourceConnectionProfile());
            cbbEdtSourceSchema.EditValue = schema3;
            ucCriteriaSGA1.Schema = null;
            ucCriteriaItemChart1.SetSelectedData(schema3);
            ucCriteriaItemChart1.SetHasConnection(HasSourceConnection());
            break;
        }

        UserChanging = true;

        RefreshChart(ChartDataMatchType.DifferentAll, true);
      }
      else
      {
        OKConnection[FSource][cp] = false;

        cbbEdtSourceSchema.EditValue = null;

        switch (FSource)
        {
          case CollectSource.AWR:
          case CollectSource.PA:
            ucCriteriaTimeChart1.SetHasConnection(HasSourceConnection());
            if (FSource == CollectSource.AWR)
            {
              ucAWRSettingDisplay1.PerformQueryAndDisplayResult(p, cp);
            }
            // The boolean is true only for AWR, the one source whose SQL count chart is cleared as
            // well.
            ucCriteriaTimeChart1.ClearChart(ChartDataMatchType.DifferentAll, FSource == CollectSource.AWR);
            ucCriteriaTimeChart1.ClearData();
            break;
          case CollectSource.SGA:
            ucCriteriaItemChart1.SetHasConnection(HasSourceConnection());
            ucCriteriaItemChart1.ClearChart(ChartDataMatchType.DifferentAll);
            ucCriteriaItemChart1.ClearData();
            break;
        }

      }
    }
    void cc_OnProfileUpdated()
    {
      // Recorded as for a pick from the popup, so leaving the Connect button does not run
      // UseConnection a second time and clear the chart just loaded.
      prevConn = GetSourceConnectionProfile();
      UseConnection();
    }

    /// <summary>
    /// Profile handled by the last selection. cc_Leave compares against it so that leaving the
    /// chooser reconnects only when the value changed; Clear resets it to null.
    /// </summary>
    private string prevConn;
    /// <summary>
    /// Runs on every popup close, even when the value did not change, so closing the popup always
    /// rechecks the connection.
    /// </summary>
    void lkpConnection_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
    {
      prevConn = GetSourceConnectionProfile();
      UseConnection();
    }

    void cc_Leave(object sender, EventArgs e)
    {
      string s = GetSourceConnectionProfile();
      if (!String.Equals(prevConn, s))
      {
        UseConnection();
        prevConn = s;
      }
    }

    /// <summary>
    /// The Connect link forces UseConnection for the selected profile. Setting Handled stops the
    /// editor from opening its text as a link.
    /// </summary>
    void hypConnect_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
    {
      UseConnection();
      e.Handled = true;
    }

    /// <summary>
    /// The common step after any connection change. With user changes active and a profile chosen,
    /// it connects if needed, showing a connecting label and a wait cursor while CheckConnection
    /// blocks the UI thread, then checks privileges and loads schema and charts. Cached lookup
    /// values for the profile are dropped in every case, so the dropdowns query again. Example:
    /// choosing unconnected profile P shows the label, connects, then sets
    /// OKConnection[FSource][P].
    /// </summary>
    private void UseConnection()
    {
      ucCriteriaTimeChart1.SetHasConnection(HasSourceConnection());
      ucCriteriaItemChart1.SetHasConnection(HasSourceConnection());

      var profile = GetSourceConnectionProfile();
      if (UserChanging && !string.IsNullOrEmpty(profile))
      {
         if (!CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.IsConnected(profile))
        {
          pictureBoxSourceConn.Visible = false;
          lblSourceConnWarning.Visible = true;
          // Set so the OnConnected event raised during CheckConnection skips its privilege check;
          // the call after this block runs it once.
          IsCheckConnectionOfSelfConnectionEdit = true;
          lblSourceConnWarning.Text = rcUIA.Connecting;
          hypConnect.Visible = !lblSourceConnWarning.Visible;
          ucAWRSettingDisplay1.Clear();
          // Repaints now so the connecting label is visible before the blocking call.
          this.Refresh();
          Cursor = Cursors.WaitCursor;
          CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.CheckConnection(profile);
          Cursor = Cursors.Default;
          IsCheckConnectionOfSelfConnectionEdit = false;
          lblSourceConnWarning.Visible = false;
          pictureBoxSourceConn.Visible = false;
          hypConnect.Visible = !lblSourceConnWarning.Visible;
        }
        CheckPrivilegeUpdateSchemaUpdateChart(profile);
      }
      ClearCachedDBValues(profile);
      Endisable();
    }
    #endregion

    /// <summary>
    /// Per source, then per profile: true when the profile was connected and passed that source's
    /// privilege check, false when it failed. HasSourceConnection treats a missing profile as not
    /// connected, while Endisable shows the Connect link for it.
    /// </summary>
    private Dictionary<CollectSource, Dictionary<string, bool>> OKConnection = new Dictionary<CollectSource, Dictionary<string, bool>>();

    // connection profile+arg+data as key to result collection
    private Dictionary<string, Dictionary<string, object>> DBValues = new Dictionary<string, Dictionary<string, object>>();

    /// <summary>
    /// Last privilege result per profile, filled by CheckPrivilege. RefreshSQLCountChart and
    /// IsOracleVersionAfter9 read it, so both answer no until a check has run for the selected
    /// profile.
    /// </summary>
    private Dictionary<string, ConnectionPrivilege> LatestPriv = new Dictionary<string, ConnectionPrivilege>();

    /// <summary>
    /// For AWR, PA and SGA, queries the database privileges through a new TDBAccessHelper and tests
    /// the access entry for the current source. It returns true without a query for Manual or None,
    /// and also true when the query returns null. It returns false only when the source's entry
    /// lacks access; then the warning icon and label show the short reason, with the full reason as
    /// tooltip.
    /// </summary>
    private bool CheckPrivilege(string connprof, out ConnectionPrivilege UIAPriv)
    {
      UIAPriv = new ConnectionPrivilege();
      var rtn = true;
      object o;
      switch (FSource)
      {
        case CollectSource.AWR:
        case CollectSource.PA:
        case CollectSource.SGA:
          using (var coc = new TDBAccessHelper(connprof))
          {
            o = coc.GetDatabasePrivilege(connprof);
          }
          if (o != null)
          {
            var udpCP = (ConnectionPrivilege)o;
            LatestPriv[connprof] = udpCP;
            // Runs after LatestPriv is updated, so the version check reads this result.
            ucCriteriaItemChart1.ShowChart(IsOracleVersionAfter9());
            UIAPriv = udpCP;
            var p = new PrivAccess();
            switch (FSource)
            {
              case CollectSource.AWR:
                p = udpCP.PrivUIA.AWR;
                break;
              case CollectSource.PA:
                p = udpCP.PrivUIA.FoglightPA;
                break;
              case CollectSource.SGA:
                p = udpCP.PrivUIA.SGA;
                break;
            }
            if (!p.bHaveAccess)
            {
              rtn = false;
              pictureBoxSourceConn.Visible = lblSourceConnWarning.Visible = true;
              lblSourceConnWarning.Text = p.ErrorReasonShort;
              lblSourceConnWarning.ToolTip = p.ErrorReason;
            }
            else
            {
              pictureBoxSourceConn.Visible = lblSourceConnWarning.Visible = false;
            }
          }
          break;
      }
      return rtn;
    }

    #region implement controller command

    /// <summary>
    /// Entry point for messages from the controller, chosen by the runtime type of aAction. A
    /// CommandReturn reports progress of an asynchronous command, a ControllerAction makes this
    /// page change, and a UIToUI comes from another page. Only GetConnectionForScan and
    /// UpdateSetNameToUserDefinedWorkloadName return a value; every other case returns null.
    /// </summary>
    public override object ExecuteInUIFromUserControl(object aAction, object aObject)
    {
      object rtn = null;
      var set = aObject as Set;
      // controller gets results
      if (aAction is CommandReturn)
      {
        var r = aAction as CommandReturn;
        switch (r.Command)
        {
          case UIACommand.GetDayWorkload:
            ReturnGetDayWorkload(r, aObject);
            break;
          case UIACommand.GetSGAGraph:
            ReturnGetSGAGraph(r, aObject);
            break;
          case UIACommand.GetAWRSummary:
            ReturnGetAWRSummary(r, aObject);
            break;
        }
        CurrentPageEndisable();
      }
      else
      {
        // controller forcefully tells UI to do something.
        if (aAction is ControllerAction)
        {

          switch ((ControllerAction)aAction)
          {
            case ControllerAction.UpdateSetState:
              // Updates only the state, and only when the message concerns the set on display.
              if (IsCurrent(set))
              {
                CurrentSet.State = set.State;
                Endisable();
              }
              break;

            case ControllerAction.NewSetForWorkflow:
              // With an empty profile the user is asked for a connection and schema; if the dialog
              // is not completed or not confirmed, the empty profile goes on to CheckConnection
              // unchanged. When that check passes, the profile becomes both the target and the
              // selected source, and UseConnection loads privileges and charts. A null profile
              // does not count as empty in this test.
              var arg = (WFSJobToUIAorAIM)aObject;
              if (String.Empty.Equals(arg.ConProfile))
              {
                bool isCompleted;
                using (var frm = new frmSelectConnectionSchema(arg.ConProfile, arg.ParsingUser, true, true, out isCompleted))
                {
                  if (isCompleted && frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                  {
                    arg.ConProfile = frm.ConnectionProfile;
                    arg.ParsingUser = frm.ParsingUser;
                  }
                }
              }
              if (CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.CheckConnection(arg.ConProfile))
              {
                CurrentSet.ConnectionProfile = arg.ConProfile;
                CurrentSet.ParsingSchema = arg.ParsingUser;

                ucChooseConnectionSource.lkpConnection.EditValue = ucChooseConnectionSource.EnsureMatch(arg.ConProfile);
                ucCriteriaTimeChart1.SetHasConnection(HasSourceConnection());
                ucCriteriaItemChart1.SetHasConnection(HasSourceConnection());
                CriteriaUtil.CriteriaToComboValue(cbbEdtSourceSchema, arg.ParsingUser, rsOracleCommon.Default);

                UseConnection();
              }
              Endisable();
              break;
            case ControllerAction.UpdateSetName:
              // Ignored for a null or unnamed set, or one not on display. Clearing
              // DidUserSetTextEditWorkloadName keeps the text change from marking the name
              // user-defined; the flag then comes from the set.
              if ((set != null) && !string.IsNullOrEmpty(set.Name) && IsCurrent(set))
              {
                DidUserSetTextEditWorkloadName = false;
                this.textEditWorkloadName.Text = set.Name;
                this.IsUserDefinedWorkloadName = set.IsUserDefinedName;
              }
              break;
          }
        }
        else
        {
          // actions that need asynching, but related to UI behaviors
          if (aAction is UIToUI)
          {
            switch ((UIToUI)aAction)
            {
              case UIToUI.PreserveCollectCriteria:
                // Saves the inputs under the set's present state; skipped when no set is loaded or
                // no source is chosen.
                if (CurrentSet != null && FSource != CollectSource.None)
                {
                  SaveCollectCriteria(GrabInputValues(), CurrentSet.State);
                }
                break;
              // A new source starts with no connection selected. The source's default name
              // replaces the current one unless the user has set a name, and all views are
              // refreshed.
              case UIToUI.CollectCriteriaStartingSource:
                ucChooseConnectionSource.lkpConnection.EditValue = null;
                ucCriteriaTimeChart1.SetHasConnection(HasSourceConnection());
                ucCriteriaItemChart1.SetHasConnection(HasSourceConnection());
                SwitchSource((CollectSource)aObject);
                if (!IsUserDefinedWorkloadName)
                {
                  SourceSpecificDefaultName();
                }
                RefreshChart(ChartDataMatchType.DifferentAll, true);

                Endisable();
                break;
              case UIToUI.GetConnectionForScan:
                rtn = GetSourceConnectionProfile();
                break;
              // A profile that is already connected is reused at once; otherwise the user must
              // confirm before UseConnection connects it again.
              case UIToUI.ResetCollect:
                if (CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.IsConnectedAlready(GetSourceConnectionProfile()))
                {
                  UseConnection();
                }
                else
                {
                  if (MessageBox.ShowMessage.Confirmation(string.Format(rcUIA.ResetCollectQ, CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.ReverseConnectionString(GetSourceConnectionProfile())), rcUIA.ResetCollectCaption, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                  {
                    UseConnection();
                  }
                }
                Endisable();
                break;
              // Returns at once instead of through rtn; the value returned is always true.
              case UIToUI.UpdateSetNameToUserDefinedWorkloadName:
                IsUserDefinedWorkloadName = true;
                return IsUserDefinedWorkloadName;

            }
          }
        }
      }
      return rtn;
    }

    /// <summary>
    /// Asks the description page for the default name of FSource, writes it without marking it
    /// user-defined, and saves it at once instead of waiting for Validated. The returned object
    /// must not be null, since ToString is called on it.
    /// </summary>
    private void SourceSpecificDefaultName()
    {
      object newname = base.BaseExecuteUIToUI(UIToUI.GetDefaultWorkloadName, UIAControl.Desc, FSource);
      DidUserSetTextEditWorkloadName = false;
      textEditWorkloadName.Text = newname.ToString();
      textEditWorkloadName.Focus();
      SaveSetName();
    }

    /// <summary>
    /// Handles each stage of a GetDayWorkload reply for the displayed set. Partial data is matched
    /// against the current inputs with IsCriteriaMatchCurrent to choose which view it feeds.
    /// Example: when the filters add nothing, total and filtered criteria both equal the reply,
    /// DifferentAll comes back, and the same list fills both views; a reply for inputs changed
    /// since the request matches neither and is dropped.
    /// </summary>
    private void ReturnGetDayWorkload(CommandReturn aResult, object aObject)
    {
      var set = aResult.Argument as Set;
      var dt  = set.CollectCriteria.Date;
      if (IsCurrent(set))
      {
        switch (aResult.Type)
        {
          case ReturnType.Processing:
            ucCriteriaTimeChart1.SetStatChartMainTitle(string.Format(rcUIA.LoadingWorkloadOn0, dt.ToLongDateString()));
            Endisable();
            break;
          case ReturnType.Completed:

            var match = IsCriteriaMatchCurrent(set);
            ucCriteriaTimeChart1.SetStatChartTitleLoaded(dt, match);

            Endisable();
            break;

          case ReturnType.Failed:
          case ReturnType.Cancelled:
            Endisable();
            break;

          case ReturnType.Partial:
            var rtn = aObject as List<SnapshotStat>;
            if (rtn != null)
            {
              // contents can increment.  This update is the same as the final content.
              switch (IsCriteriaMatchCurrent(set))
              {
                case ChartDataMatchType.DifferentAll:
                  ucCriteriaTimeChart1.PopulateWorkloadChart(ChartDataType.Total, rtn, TimeslotChartTitle(dt));
                  ucCriteriaTimeChart1.PopulateWorkloadChart(ChartDataType.FilteredView, rtn, TimeslotChartTitle(dt));
                  break;
                case ChartDataMatchType.IdenticalToTotalView:
                  ucCriteriaTimeChart1.PopulateWorkloadChart(ChartDataType.Total, rtn, TimeslotChartTitle(dt));
                  break;
                case ChartDataMatchType.IdenticalToFilteredView:
                  ucCriteriaTimeChart1.PopulateWorkloadChart(ChartDataType.FilteredView, rtn, TimeslotChartTitle(dt));
                  break;
                case ChartDataMatchType.Undecided:
                  break;
              }
              Endisable();
            }
            break;
        }
      }
    }

    /// <summary>
    /// Same stages as ReturnGetDayWorkload, applied to the AWR SQL count chart.
    /// </summary>
    private void ReturnGetAWRSummary(CommandReturn aResult, object aObject)
    {
      var cvl = aResult.Argument as CriteriaValueList;
      if (IsCurrentSetID(cvl.SetID))
      {
        switch (aResult.Type)
        {
          case ReturnType.Processing:
            ucCriteriaTimeChart1.SetSQLCountChartMainTitle(string.Format(rcUIA.LoadingSummaryOn0, cvl.Date.ToLongDateString()));
            Endisable();
            break;
          case ReturnType.Completed:
            ucCriteriaTimeChart1.SetSQLCountChartTitleLoaded(cvl.Date);
            Endisable();
            break;

          case ReturnType.Failed:
          case ReturnType.Cancelled:
            Endisable();
            break;

          case ReturnType.Partial:
            var rtn = aObject as List<SnapshotStat>;
            // Partial data is drawn only if its date is still the date shown, so a late reply for
            // an earlier date is dropped.
            if (rtn != null && GetCurrentDate() == cvl.Date)
            {
              ucCriteriaTimeChart1.PopulateSQLCountChart(rtn);
              Endisable();
            }
            break;
        }
      }
    }

    /// <summary>
    /// Completion always marks the title as matching the filtered view. Partial data has empty
    /// snapshots trimmed, is drawn, is kept as the chart's query data, and the bar for the current
    /// level's criterion is selected again.
    /// </summary>
    private void ReturnGetSGAGraph(CommandReturn aResult, object aObject)
    {
      var sga = aResult.Argument as SGAGraphArgument;
      if (IsCurrentSetID(sga.SetID))
      {
        switch (aResult.Type)
        {
          case ReturnType.Processing:
            ucCriteriaItemChart1.SetChartMainTitle(rcUIA.LoadingStatistics );
            Endisable();
            break;
          case ReturnType.Completed:

            ucCriteriaItemChart1.SetChartTitleLoaded(ChartDataMatchType.IdenticalToFilteredView);

            Endisable();

            break;

          case ReturnType.Failed:
          case ReturnType.Cancelled:
            Endisable();
            break;

          case ReturnType.Partial:
            var rtn = aObject as List<SnapshotStat>;
            if (rtn != null)
            {
              // Empty snapshots are trimmed before drawing and before the list is stored, so both
              // use the trimmed list.
              ucWorkloadChartBase.TrimEmptySnap(rtn);
              ucCriteriaItemChart1.PopulateWorkloadChart(ChartDataType.FilteredView, rtn, SGAChartTitle());
              ucCriteriaItemChart1.SetDataFromQuery(rtn);
              ucCriteriaItemChart1.SetSelectedData(ucCriteriaSGA1.GetValue(FSGAValue));
              Endisable();
            }
            break;
        }
      }
    }


    #endregion

    #region loads input fields into host Set

    /// <summary>
    /// Builds a Set from CurrentSet.IDCopy plus the page inputs. The source connection and schema
    /// also become the target when the copy has no target connection. Each source takes its
    /// criteria from its own control, and the time-based sources also take the chart's selected and
    /// total snapshots.
    /// </summary>
    private Set GrabInputValues()
    {
      var aCriteria = new Quest.Tuning.Oracle.SQLWorkload.CollectCriteria();
      var rtn = CurrentSet.IDCopy();

      aCriteria.Source = this.FSource;
      rtn.SourceConnectionProfile = GetSourceConnectionProfile();
      rtn.SourceParsingSchema = CriteriaUtil.ComboValueToCriteria(this.cbbEdtSourceSchema, true);

      if (string.IsNullOrEmpty(rtn.ConnectionProfile))
      {
        rtn.ConnectionProfile = rtn.SourceConnectionProfile;
        rtn.ParsingSchema = rtn.SourceParsingSchema;
      }
      switch (FSource)
      {
        case CollectSource.AWR:
          ucCriteriaAWR1.GrabInputValues(aCriteria);
          aCriteria.SnapIDs = ucCriteriaTimeChart1.GetData();
          aCriteria.SnapIDsTotal = ucCriteriaTimeChart1.GetTotalData();
          aCriteria.AWRSQLSummary = ucCriteriaTimeChart1.GetSQLSummaryData();
          ucAWRSettingDisplay1.GetData(out aCriteria.AWRTopNSQL, out aCriteria.AWRRetention);
          break;
        case CollectSource.PA:
          ucCriteriaPA1.GrabInputValues(aCriteria);
          aCriteria.SnapIDs = ucCriteriaTimeChart1.GetData();
          aCriteria.SnapIDsTotal = ucCriteriaTimeChart1.GetTotalData();
          break;
        case CollectSource.SGA:
          ucCriteriaSGA1.GrabInputValues(aCriteria);
          aCriteria.SQLAreaStats = new SQLAreaStats();
          aCriteria.SQLAreaStats.AddRange(ucCriteriaItemChart1.GetData());
          aCriteria.SQLAreaStats.SGAValue = FSGAValue;
          break;
        case CollectSource.Manual:
          aCriteria.ScanOptions = this.ucManualInput1.ScanOption;
          aCriteria.ScannedSQLs = new ScannedSQLs();
          var owner = rtn.SourceParsingSchema;
          if (CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.IsConnected(rtn.SourceConnectionProfile))
          {
            if ( string.IsNullOrEmpty(rtn.SourceParsingSchema) )
            {
              using (var db = new TDBAccessHelper(rtn.SourceConnectionProfile))
              {
                owner = db.CurrentSchema;
              }
            }
          }
          foreach (var r in ucManualInput1.ScannedSQLs)
          {
            // An entry with no PathOrOwner gets the parsing schema, or the connection's current
            // schema when none is chosen and the profile is connected. IDs are renumbered 0, 1, 2
            // in list order, because each is the count before its own Add.
            r.PathOrOwner = r.PathOrOwner ?? owner;
            r.ID = aCriteria.ScannedSQLs.Count.ToString();
            aCriteria.ScannedSQLs.Add(r);
          }
          break;
      }

      rtn.CollectCriteria = aCriteria;
      return rtn;
    }

    /// <summary>
    /// Sets FSource and shows only what belongs to it: one criteria control, the time chart for AWR
    /// and PA, the item chart for SGA, and the manual page in place of pnlCriteria for Manual. The
    /// visible chart is cleared, so data must be loaded after this call, as Populate does. Help
    /// follows the new source.
    /// </summary>
    private void SwitchSource(CollectSource source)
    {
      this.SuspendLayout();
      this.FSource = source;

      pnlAWRSettingDisplay.Visible = this.FSource == CollectSource.AWR;
      ucCriteriaAWR1.Visible = ucCriteriaAWR1.Enabled = (this.FSource == CollectSource.AWR);
      ucCriteriaPA1.Visible = ucCriteriaPA1.Enabled = (this.FSource == CollectSource.PA);
      ucCriteriaSGA1.Visible = ucCriteriaSGA1.Enabled = (this.FSource == CollectSource.SGA);
      groupControlInput.Visible = groupControlInput.Enabled = (this.FSource != CollectSource.Manual);
      ucManualInput1.Enabled = ucManualInput1.Visible = (this.FSource == CollectSource.Manual);
      pnlCriteria.Visible = this.FSource != CollectSource.Manual;
      ucManualInput1.Visible = this.FSource == CollectSource.Manual;


      switch (source)
      {
        case CollectSource.AWR:
          // The boolean is true only for AWR, the source with an SQL count chart; PA passes false.
          ucCriteriaTimeChart1.ClearChart(ChartDataMatchType.DifferentAll, true);
          ucCriteriaTimeChart1.Visible = true;
          ucCriteriaTimeChart1.BringToFront();
          ucCriteriaTimeChart1.ShowChart(true);
          ucCriteriaItemChart1.Visible = false;

          break;

        case CollectSource.PA:
          ucCriteriaTimeChart1.ClearChart(ChartDataMatchType.DifferentAll, false);
          ucCriteriaTimeChart1.Visible = true;
          ucCriteriaTimeChart1.BringToFront();
          ucCriteriaTimeChart1.ShowChart(false);
          ucCriteriaItemChart1.Visible = false;
          break;

        case CollectSource.SGA:
          ucCriteriaItemChart1.ClearChart(ChartDataMatchType.DifferentAll);
          ucCriteriaItemChart1.Visible = true;
          ucCriteriaItemChart1.BringToFront();
          ucCriteriaItemChart1.ShowChart(IsOracleVersionAfter9());
          ucCriteriaTimeChart1.Visible = false;
          break;
        default:
          ucCriteriaTimeChart1.Visible = false;
          ucCriteriaItemChart1.Visible = false;
          break;
      }


      lblSourceName.Text = SQLWorkloadString.ToDisplayTextShort(this.FSource);
      switch (source)
      {
        case CollectSource.AWR:
        case CollectSource.PA:
        case CollectSource.SGA:
          lblSourceDesc.Text = string.Format(rcUIA.SpecifyTheCriteriaForCollectingASQLWorkloadFromThe0, SQLWorkloadString.ToDisplayTextShort(this.FSource));
          break;
        case CollectSource.Manual:
          lblSourceDesc.Text = rcUIA.ScanCodeForSQLForWhichToOptimizeIndexes;
          break;
      }
      TCommon.ManualAutosize(lblSourceDesc);

      // For PA the name box moves right by its gap to the connection chooser plus 3 pixels.
      // Example: chooser at X 160, box at X 100 with left margin 3 gives a left margin of 66.
      // Other sources reset the margin to 3. For None the description keeps its previous text.
      if (source == CollectSource.PA)
      {
        lblSourceConnection.Text = rcUIA.SelectThePerformanceRepositoryConnection;
        lblSourceConnection.ToolTip = rcUIA.ChooseDefineADatabaseConnectionWithAccessToTheFoglightPerformanceAnalysisRepositoryContainingTheSQLWorkloadYouWishToDefine;
        int v = this.ucChooseConnectionSource.Location.X - this.textEditWorkloadName.Location.X;
        if (v > 0)
        {
          this.textEditWorkloadName.Margin = new Padding(this.textEditWorkloadName.Margin.Left + v + 3, 3, 3, 3);
        }
      }
      else
      {
        lblSourceConnection.Text = rcUIA.SelectTheDatabaseOfTheSource;
        lblSourceConnection.ToolTip = "";
        this.textEditWorkloadName.Margin = new Padding(3, 3, 3, 3);
      }

      this.ResumeLayout();

      AssignHelp(FSource);
    }

    /// <summary>
    /// Writes the top panel's explanation of why the criteria are locked, with a link where one
    /// applies. The state is reduced to a StateCase to pick the red, good or info message, then the
    /// raw SetState can replace it. An aborted state shows that message with a reset link, pausing
    /// states show it with no link, reset errors show a try-again link, and the rest get fixed
    /// wording with a reset link.
    /// </summary>
    private void YellowPanelReason()
    {
      string red;
      string yellow;
      string good;
      string info;
      StateCase sc = DecideState(CurrentSet.State, CurrentSet.RunMode, UIAUtil.HasScheduleSetting(CurrentSet), CurrentSet.HasError());
      UIAString.StateMessage(CurrentSet, sc, "", out red, out yellow, out good, out info);

      string msg = "";
      switch (sc)
      {
        case StateCase.StartRunning:
        case StateCase.ScheduleRunning:
        case StateCase.Ending:
          msg = red;
          break;
        case StateCase.AbortedMustReset:
        case StateCase.StoppedCanStart:
        case StateCase.StoppedCanSchedule:
        case StateCase.ScheduleSleeping:
        case StateCase.EndBySchedule:
          msg = good;
          break;
        case StateCase.ErrorCanStart:
        case StateCase.ErrorCantStart:
        case StateCase.ErrorStillScheduling:
          msg = info;
          break;
      }


      // EnsureFullstop runs only on non-blank text, so an empty message stays empty.
      if (!String.IsNullOrEmpty(msg.Trim()))
      {
        msg = UIAString.EnsureFullstop(msg);
      }

      // prevYellowContent is compared in every branch so the RTF is rewritten only when the text
      // changes, not on each Endisable call.
      switch (CurrentSet.State)
      {
        case SetState.SCAbortedSQL:
          msg = RTF.WrapInHeader(msg + Z_Abort);
          if (prevYellowContent != msg)
          {
            rchEdt.RtfFormatWithLink(msg, new RichEditLink(Z_LinkText_ResetWorkload, Z_LinkID_ResetCollect));
            prevYellowContent = msg;
          }
          break;
        case SetState.SCAbortingSQL:
        case SetState.SCPausingPlan:
        case SetState.TLPausingTable:
        case SetState.ICPausingIndexCandidates:
        case SetState.GAPausingIndexes:
          msg = RTF.WrapInHeader(msg);
          if (prevYellowContent != msg)
          {
            rchEdt.Rtf = msg;
            prevYellowContent = msg;
          }

          break;

        case SetState.SCErrorFillingSQL:
        case SetState.SCFillingSQL:
        case SetState.SCRestarted:
        case SetState.SCAllFilled:
        case SetState.SCFillingPlan:
        case SetState.SCPausedPlan:
        case SetState.SCErrorFillingPlan:
        case SetState.SCScheduled:
        case SetState.SCErrorFillingPlanStillScheduling:
          msg = rcUIA.TheSQLCriteriaCannotBeModifiedAsTheIndexOptimizationHasBeenStarted0;
          msg = RTF.WrapInHeader(msg);
          if (prevYellowContent != msg)
          {
            rchEdt.RtfFormatWithLink(msg, new RichEditLink(Z_LinkText_ResetWorkload, Z_LinkID_ResetCollect));
            prevYellowContent = msg;
          }

          break;

        case SetState.SCErrorResetCollect:
          msg = Z_Reset_ResetCollectError;
          msg = RTF.WrapInHeader(msg);
          if (prevYellowContent != msg)
          {
            rchEdt.RtfFormatWithLink(msg, new RichEditLink(rcUIA.TryAgain, Z_LinkID_ResetCollect));
            prevYellowContent = msg;
          }

          break;

        case SetState.SCErrorResetResult:
          msg = Z_Reset_ResetResultError;
          msg = RTF.WrapInHeader(msg);
          if (prevYellowContent != msg)
          {
            rchEdt.RtfFormatWithLink(msg, new RichEditLink(rcUIA.TryAgain, Z_LinkID_ResetResult));
            prevYellowContent = msg;
          }

          break;
        default:
          // Reached for states not listed above; the three error cases get the error wording, any
          // other case the started wording.
          if (sc == StateCase.ErrorCanStart || sc == StateCase.ErrorCantStart || sc == StateCase.ErrorStillScheduling)
          {
            msg = rcUIA.TheSQLCriteriaCannotBeModifiedAsThereWasErrorDuringTheIndexOptimization0;
          }
          else
          {
            msg = rcUIA.TheSQLCriteriaCannotBeModifiedAsTheIndexOptimizationHasBeenStarted0;
          }
          msg = RTF.WrapInHeader(msg);
          if (prevYellowContent != msg)
          {
            rchEdt.RtfFormatWithLink(msg, new RichEditLink(Z_LinkText_ResetWorkload, Z_LinkID_ResetCollect));
            prevYellowContent = msg;
          }

          break;

      }
    }

    /// <summary>
    /// Keyed by the upper-cased profile string so lookups ignore case. CheckForPARep fills it and
    /// IsPAValidated reads it.
    /// </summary>
    private Dictionary<string, bool> ValidPA = new Dictionary<string, bool>();

    /// <summary>
    /// DB Connection properly completed
    /// </summary>
    /// <returns></returns>
    private bool HasSourceConnection()
    {
      // True only if the selected profile is recorded as passing for the current source. A profile
      // never checked, or checked for another source only, gives false; for example, a profile
      // that passed for AWR reads false after a switch to SGA until it is checked again.
      string s = GetSourceConnectionProfile();
      bool b = false;
      if (!string.IsNullOrEmpty(s))
      {
        OKConnection[FSource].TryGetValue(s, out b);
      }
      return b;
    }

    /// <summary>
    /// Has current date
    /// </summary>
    /// <returns></returns>
    private bool HasSourceDate()
    {
      // Only AWR and PA have a date. The default date means none was chosen, unlike
      // GetCurrentDate, which returns today in that case.
      switch (FSource)
      {
        case CollectSource.AWR:
        case CollectSource.PA:
          return GetCurrentDateEdit().DateTime != TOracleCommon.DEFAULT_DATETIME;
      }
      return false;
    }

    /// <summary>
    /// Recomputes enabling and visibility from three values: whether the set is still in a setup
    /// stage, whether no collect or advise processing is running for it (haslicense), and whether
    /// the profile passed its check (hascon). Nothing changes while user reactions are paused, no
    /// set is loaded, or this is not the current page. Example: AWR in setup, idle, connected, with
    /// a date and a chosen slot enables Collect; with no slot chosen it stays disabled.
    /// </summary>
    public override void Endisable()
    {
      if (UserChanging && CurrentSet != null && IsCurrentPage())
      {
        this.SuspendLayout();

        lblSourceSchema.Visible = cbbEdtSourceSchema.Visible = false;

        bool setuppolicy = UIAState.IsSetupStage(this.CurrentSet.State);

        // Collect or advise processing running for this set makes the page read-only even in a
        // setup stage.
        bool haslicense = !ConcurrentHit(CurrentSet.ID, Processing.CheckCollect)
                        && !ConcurrentHit(CurrentSet.ID, Processing.CheckAdvise);

        if (!setuppolicy)
        {
          YellowPanelReason();
          pnlTop.Visible = !(setuppolicy & haslicense) && !string.IsNullOrEmpty(rchEdt.Text);
        }
        else
        {
          pnlTop.Visible = false;
        }
        hypSource.Enabled = setuppolicy & haslicense;
        // View SQL shows only after the setup stage, and not while a collect reset has failed.
        btnViewSQL.Visible = (!UIAState.IsSetupStage(this.CurrentSet.State)) && !(this.CurrentSet.State == SetState.SCErrorResetCollect);

        string s = GetSourceConnectionProfile();

        bool hascon = HasSourceConnection();

        lblSourceConnection.Enabled = ucChooseConnectionSource.Enabled = setuppolicy & haslicense;

        lblSourceSchema.Enabled = cbbEdtSourceSchema.Enabled = setuppolicy & haslicense & hascon;
        switch (this.FSource)
        {
          case CollectSource.AWR:
            ucCriteriaAWR1.Allow = setuppolicy & haslicense & hascon;
            ucCriteriaTimeChart1.CanClickChart = ucCriteriaAWR1.Allow && HasSourceDate();
            switch (this.DecideCollectButtonMode())
            {
              case CollectButtonMode.View:
                btnCollect.Enabled = true;
                break;
              case CollectButtonMode.Start:
                btnCollect.Enabled = (ucCriteriaAWR1.Allow && HasSourceDate() && ucCriteriaTimeChart1.HasSelectedData());
                break;
            }

            break;

          case CollectSource.PA:

            // PA also needs the profile validated in ValidPA; the chart can be clicked and Collect
            // enabled only once an instance is chosen and a date is set.
            bool valid = (hascon && IsPAValidated());
            bool allow = setuppolicy && haslicense && valid;
            ucCriteriaPA1.Allow = allow;
            ucCriteriaTimeChart1.CanClickChart = (allow && ucCriteriaPA1.HasInstance && HasSourceDate());
            switch (this.DecideCollectButtonMode())
            {
              case CollectButtonMode.View:
                btnCollect.Enabled = true;
                break;
              case CollectButtonMode.Start:
                btnCollect.Enabled = (allow && ucCriteriaPA1.HasInstance && HasSourceDate() && ucCriteriaTimeChart1.HasSelectedData());
                break;
            }

            break;

          case CollectSource.SGA:
            bool allow2 = setuppolicy && haslicense && hascon;
            ucCriteriaSGA1.Allow = allow2;
            ucCriteriaItemChart1.CanClickChart = allow2;
            switch (this.DecideCollectButtonMode())
            {
              case CollectButtonMode.View:
                btnCollect.Enabled = true;
                break;
              case CollectButtonMode.Start:
                // SGA needs only a schema chosen before Collect is enabled; module and action may
                // stay empty.
                btnCollect.Enabled = (allow2 && ucCriteriaSGA1.HasSchema());
                break;
            }
            break;
          case CollectSource.Manual:
            bool allow3 = setuppolicy && haslicense && hascon;
            ucManualInput1.SetEnable(allow3);
            switch (this.DecideCollectButtonMode())
            {
              case CollectButtonMode.View:
                btnCollect.Enabled = true;
                break;
              case CollectButtonMode.Start:
                btnCollect.Enabled = (allow3 && ucManualInput1.CanCollect());
                break;
            }
            break;
        }

        ucCriteriaTimeChart1.Endisable();
        ucCriteriaItemChart1.Endisable();

        // In View mode Collect is enabled for every source, so the process page can always be
        // reached.
        switch (this.DecideCollectButtonMode())
        {
          case CollectButtonMode.View:
            btnCollect.Text = rcUIA.ViewSearchProcess;
            break;
          case CollectButtonMode.Start:
            btnCollect.Text = rcUIA.ConfigureSearchProcess;
            break;
        }
        btnCollect.Visible = this.CurrentSet.State != SetState.SCRestarted;


        // Connect link: hidden with no profile. For a checked profile it shows only if the check
        // failed, no warning is showing and the chooser is enabled; for an unchecked profile it
        // shows whenever the chooser is enabled.
        if (!String.IsNullOrEmpty(s))
        {
          bool led = false;
          if (OKConnection[FSource].TryGetValue(s, out led))
          {
            hypConnect.Visible = (!led) && (!lblSourceConnWarning.Visible) && ucChooseConnectionSource.Enabled;
          }
          else
          {
            hypConnect.Visible = ucChooseConnectionSource.Enabled;
          }
        }
        else
        {
          hypConnect.Visible = false;
        }

        RefreshProgressBar(CurrentSet);

        SetChartTitleInstruction(ucCriteriaPA1.HasInstance, CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.IsConnected( GetSourceConnectionProfile()));
      }

      this.ResumeLayout();
    }
    #endregion

    #region date comboboxes populator callbacks sets up the combo values
    // when called, gets a list of available strings to populate the combo dropdown.

    private List<string> GetDBValuesArgument(string aArg)
    {
      // puts the string back into InControlDelegate in criteria

      var scv = new CriteriaValueList();
      // Returns dropdown values for the AWR criteria, cached per profile and per argument, date
      // and instance. Only AWRAction and AWRModule requests carry the date, so other lists are
      // shared across dates. An unreachable connection or a null reply gives an empty list that is
      // not cached, so the next call queries again.
      scv.SetID = CurrentSet.ID;
      scv.ConnectionProfile = GetSourceConnectionProfile();

      // additional argument: getting types of criteria control to query
      if (FSource == CollectSource.AWR && aArg != null)
      {
        if (aArg == "AWRAction" || aArg == "AWRModule")
        {
          scv.Date = GetCurrentDateEdit().DateTime;
        }
      }

      if (!string.IsNullOrEmpty(scv.ConnectionProfile))
      {
        object o;
        if (TryGetStoredDBValues(scv.ConnectionProfile, aArg, scv.Date, scv.Instance, out o))
        {
          return o as List<string>;
        }


        if (CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.CheckConnection(scv.ConnectionProfile))
        {
          scv.Argument = aArg;
          Cursor = System.Windows.Forms.Cursors.WaitCursor;
          CriteriaValueList vl = ExecuteInController(UIACommand.GetCriteriaValueList, scv) as CriteriaValueList;
          Cursor = System.Windows.Forms.Cursors.Default;

          if (vl != null)
          {
            if (aArg != null)
            {
              if (aArg == "AWRModule" || aArg == "AWRAction")
              {
                bool found = false;
                string vlstr = string.Empty;
                // Walks backward so RemoveAt does not shift items not yet visited. Null, empty and
                // whitespace-only module and action values are dropped before caching.
                for (int i = vl.Values.Count - 1; i >= 0; --i)
                {
                  found = false;
                  vlstr = vl.Values[i];
                  foreach (var ch in vlstr ?? string.Empty)
                  {
                    if (!Char.IsWhiteSpace(ch))
                    {
                      found = true;
                      break;
                    }
                  }
                  if (String.IsNullOrEmpty(vlstr) || !found)
                  {
                    vl.Values.RemoveAt(i);
                  }
                }
              }
            }
            StoreDBValues(scv.ConnectionProfile, aArg, scv.Date, scv.Instance, vl.Values);
            return vl.Values;
          }
        }
      }
      return new List<string>();
    }

    private List<KeyValueString> GetDBKeyValuesArgument(string aArg)
    {
      // puts the string back into InControlDelegate in criteria
      var scv = new CriteriaValueList();
      // The PA version returns key-value pairs. The instance key is part of the cache key, and the
      // five per-instance lists also carry the date, so changing the instance or the date leads to
      // a new query.
      scv.SetID = CurrentSet.ID;
      scv.ConnectionProfile = GetSourceConnectionProfile();
      scv.Instance = ucCriteriaPA1.GetInstanceKey;

      // additional argument: getting types of criteria control to query
      if (aArg != null)
      {
        if (aArg == "PADBUser" || aArg == "PAProgram" || aArg == "PAModule" || aArg == "PAAction" || aArg == "PAClientInfo")
        {
          scv.Date = GetCurrentDateEdit().DateTime;
        }
      }

      // constructs the cached name, gets cached result, if any exists
      if (!string.IsNullOrEmpty(scv.ConnectionProfile))
      {
        object o;
        if (TryGetStoredDBValues(scv.ConnectionProfile, aArg, scv.Date, scv.Instance, out o))
        {
          return o as List<KeyValueString>;
        }


        if (CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.CheckConnection(scv.ConnectionProfile))
        {
          scv.Argument = aArg;
          Cursor = System.Windows.Forms.Cursors.WaitCursor;
          CriteriaValueList vl = ExecuteInController(UIACommand.GetCriteriaKeyValueList, scv) as CriteriaValueList;
          Cursor = System.Windows.Forms.Cursors.Default;

          if (vl != null)
          {
            StoreDBValues(scv.ConnectionProfile, aArg, scv.Date, scv.Instance, vl.KeyValues);
            return vl.KeyValues;
          }
        }
      }
      return new List<KeyValueString>();
    }

    string GetSourceConnectionProfile()
    {
      // Null when nothing is selected; callers treat null like an empty profile.
      return (string)ucChooseConnectionSource.lkpConnection.EditValue;
    }


    /// <summary>
    /// Name of the snapshot ID query argument for the given source.
    /// </summary>
    /// <param name="aSource"></param>
    /// <returns></returns>
    private string GetDBValuesArgumentSnapID(CollectSource aSource)
    {
      switch (aSource)
      {
        case CollectSource.AWR:
          return "AWRSnapID";
        case CollectSource.PA:
          return "PASnapID";
        case CollectSource.SGA:
          return "SQLAreaSnapID";
      }
      return "";
    }


    /// <summary>
    /// Moves the time chart to the new date, or today if none, and refreshes every view including
    /// the AWR count chart unless user reactions are paused.
    /// </summary>
    private void DateChanged()
    {
      ucCriteriaTimeChart1.SetDate(GetCurrentDate());

      if (UserChanging)
      {
        RefreshChart(ChartDataMatchType.DifferentAll, true);
      }
      Endisable();

    }

    /// <summary>
    /// Falls back to today when the source has no date control or its date is still the default.
    /// </summary>
    private DateTime GetCurrentDate()
    {
      var rtn = TOracleCommon.DEFAULT_DATETIME;
      var de = GetCurrentDateEdit();
      if (de != null)
      {
        rtn = de.DateTime;
      }
      if (rtn == TOracleCommon.DEFAULT_DATETIME)
      {
        rtn = DateTime.Today;
      }
      return rtn;
    }

    /// <summary>
    /// Null for SGA, Manual and None. HasSourceDate and CriteriaForDayWorkloadTotalChart use the
    /// result only inside their AWR and PA cases.
    /// </summary>
    private DateEdit GetCurrentDateEdit()
    {
      switch (FSource)
      {
        case CollectSource.AWR:
          return ucCriteriaAWR1.Date;
        case CollectSource.PA:
          return ucCriteriaPA1.Date;
      }
      return null;
    }

    #endregion

    #region chart loader

    /// <summary>
    /// Compares a returned set with two criteria built from the current inputs: the day total and
    /// the filtered view. Both equal means the filters add nothing, and DifferentAll tells the
    /// caller to fill both views. One equal picks that view alone. Neither equal means the inputs
    /// changed after the request, and Undecided makes the caller ignore the data.
    /// </summary>
    private ChartDataMatchType IsCriteriaMatchCurrent(Set aSet)
    {
      Set a1 = CriteriaForDayWorkloadFilteredChart();
      var AC2 = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria.IsEqualForWorkload(CriteriaForDayWorkloadTotalChart(), aSet);
      var AC1 = Quest.Tuning.Oracle.SQLWorkload.CollectCriteria.IsEqualForWorkload(a1, aSet);
      if (AC2 && AC1)
      {
        return ChartDataMatchType.DifferentAll;
      }
      else
      {
        if (AC2)
        {
          return ChartDataMatchType.IdenticalToTotalView;
        }
        else
        {
          if (AC1)
          {
            return ChartDataMatchType.IdenticalToFilteredView;
          }
          else
          {
            return ChartDataMatchType.Undecided;
          }
        }
      }
    }

    /// <summary>
    /// The current inputs with SnapIDs removed, so the request covers the whole day under the
    /// filters, and with the target connection set to the source connection.
    /// </summary>
    private Set CriteriaForDayWorkloadFilteredChart()
    {
      var rtn = GrabInputValues();
      rtn.CollectCriteria.SnapIDs = null;
      rtn.ConnectionProfile = rtn.SourceConnectionProfile;
      rtn.ParsingSchema = rtn.SourceParsingSchema;
      return rtn;
    }

    /// <summary>
    /// create a set of data that contains only date-related params, so that in both connect-link mode or static chart user can see workload for 24 hours
    /// </summary>
    /// <returns></returns>
    private Set CriteriaForDayWorkloadTotalChart()
    {
      // Only the source, the date and, for PA, the instance chosen through GrabInstance are
      // copied; the criteria controls' filters are left out. A null source profile is stored as an
      // empty string.
      var collect = new Quest.Tuning.Oracle.SQLWorkload.CollectCriteria();
      var set = CurrentSet.IDCopy();
      set.CollectCriteria = collect;
      collect.Source = this.FSource;

      switch (FSource)
      {
        case CollectSource.AWR:
          collect.Date = GetCurrentDateEdit().DateTime;
          break;
        case CollectSource.PA:
          collect.Date = GetCurrentDateEdit().DateTime;
          ucCriteriaPA1.GrabInstance(collect);
          break;
      }
      set.CollectCriteria.SnapIDs = null;
      set.ConnectionProfile = set.SourceConnectionProfile = GetSourceConnectionProfile() ?? "";
      set.ParsingSchema = set.SourceParsingSchema = CriteriaUtil.ComboValueToCriteria(cbbEdtSourceSchema, true);

      return set;
    }

    /// <summary>
    /// Sends GetDayWorkload requests, and none at all while the date is still the default.
    /// DifferentAll asks for the total first only when totals can be shown and differ from the
    /// filtered criteria, then always asks for the filtered view. IdenticalToTotalView asks only
    /// for the total, and only if it can be shown. Replies arrive at ReturnGetDayWorkload.
    /// </summary>
    private void RefreshTimeslotChart(ChartDataMatchType aType)
    {
      Set filteredset = CriteriaForDayWorkloadFilteredChart();

      if (filteredset.CollectCriteria.Date != TOracleCommon.DEFAULT_DATETIME)
      {
        Set totalset = CriteriaForDayWorkloadTotalChart();
        switch (aType)
        {
          case ChartDataMatchType.IdenticalToFilteredView:
            base.ExecuteInController_Dispatcher(UIACommand.GetDayWorkload, filteredset);
            break;
          case ChartDataMatchType.IdenticalToTotalView:
            if (ucCriteriaTimeChart1.CanShowTotal)
            {
              this.ExecuteInController_Dispatcher(UIACommand.GetDayWorkload, totalset);
            }
            break;
          case ChartDataMatchType.DifferentAll:
            if (ucCriteriaTimeChart1.CanShowTotal && !Quest.Tuning.Oracle.SQLWorkload.CollectCriteria.IsEqualForWorkload(totalset, filteredset))
            {
              // first do a total, which is faster
              this.ExecuteInController_Dispatcher(UIACommand.GetDayWorkload, totalset);
            }
            // will also catch time constraint changes
            base.ExecuteInController_Dispatcher(UIACommand.GetDayWorkload, filteredset);
            break;
        }
      }
    }

    /// <summary>
    /// Stores the level before refreshing, so both the request and SGAChartTitle for its replies
    /// use the new level.
    /// </summary>
    private void SetSGAChartMode(SGAValue mode)
    {
      this.FSGAValue = mode;
      RefreshChart(ChartDataMatchType.DifferentAll, false);
    }

    /// <summary>
    /// Requests SGA statistics for the current level. The schema level needs nothing more. Module
    /// and Action need a schema in ucCriteriaSGA1; without one the chart and its data are cleared
    /// and no query is sent.
    /// </summary>
    private void RefreshSGAChart()
    {
      var aProfile = new SGAGraphArgument();
      aProfile.SetID = CurrentSet.ID;
      aProfile.ConnectionProfile = GetSourceConnectionProfile();
      switch (FSGAValue)
      {
        case SGAValue.Schema:
          aProfile.Argument = "SQLAreaSchema";
          base.ExecuteInController_Dispatcher(UIACommand.GetSGAGraph, aProfile);
          break;
        case SGAValue.Module:
        case SGAValue.Action:
          switch (FSGAValue)
          {
            case SGAValue.Module:
              aProfile.Argument = "SQLAreaModule";
              break;
            case SGAValue.Action:
              aProfile.Argument = "SQLAreaAction";
              break;
          }
          if (ucCriteriaSGA1.HasSchema())
          {
            aProfile.Schema = ucCriteriaSGA1.Schema;
            base.ExecuteInController_Dispatcher(UIACommand.GetSGAGraph, aProfile);
          }
          else
          {
            ucCriteriaItemChart1.ClearChart(ChartDataMatchType.DifferentAll);
            ucCriteriaItemChart1.ClearData();
            Endisable();
          }
          break;
      }
    }


    /// <summary>
    /// Requests the AWR SQL summary only if the last privilege check for this profile allowed
    /// DBA_HIST_SQL_SUMMARY; otherwise the count chart shows why it is empty. An unchecked profile
    /// counts as lacking access.
    /// </summary>
    private void RefreshSQLCountChart()
    {
      ConnectionPrivilege p;
      string cp = GetSourceConnectionProfile();
      // if discovered have priviledge to dba_hist_sql_summary, proceed
      if (LatestPriv.TryGetValue(cp, out p) && p.PrivUIA.AWRDBAHistSQLSummary)
      {

        var cvl = new CriteriaValueList();
        cvl.SetID = CurrentSet.ID;
        cvl.ConnectionProfile = GetSourceConnectionProfile();
        cvl.Date = GetCurrentDateEdit().DateTime;
        base.ExecuteInController_Dispatcher(UIACommand.GetAWRSummary, cvl);
      }
      else
      {
        this.ucCriteriaTimeChart1.SetSQLCountChartMainTitle(rcUIA.UnableToDisplayAWRSQLSummaryAsDBA_HIST_SQL_SUMMARYIsNotAvailable);
      }
    }

    /// <summary>
    /// Reloads charts only while the set is in SetupCriteria. Both charts are cleared with aType
    /// first, then refetched only if the profile is connected, so a disconnected source is left
    /// with cleared charts. PA waits for an instance before fetching.
    /// </summary>
    private void RefreshChart(ChartDataMatchType aType, bool aRefreshAWRSQLCountChart)
    {
      if (CurrentSet != null && CurrentSet.State == SetState.SetupCriteria)
      {
        string s = GetSourceConnectionProfile();

        ucCriteriaTimeChart1.ClearChart(aType, aRefreshAWRSQLCountChart);
        ucCriteriaItemChart1.ClearChart(aType);

        if (!String.IsNullOrEmpty(s) && CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.IsConnected(s))
        {
          switch (FSource)
          {
            case CollectSource.AWR:
              if (aRefreshAWRSQLCountChart)
              {
                RefreshSQLCountChart();
              }
              RefreshTimeslotChart(aType);
              break;
            case CollectSource.PA:
              if (ucCriteriaPA1.HasInstance)
              {
                RefreshTimeslotChart(aType);
              }
              break;
            case CollectSource.SGA:
              RefreshSGAChart();
              break;
          }
        }

      }
    }
    #endregion

    #region Validation

    /// <summary>
    /// Records whether the helper reports a current schema and its PA check passes, under the
    /// upper-cased profile string used by IsPAValidated.
    /// </summary>
    private void CheckForPARep()
    {
      using (var coc = new TScanDBAccessHelper(GetSourceConnectionProfile()))
      {
        ValidPA[coc.ConnProfileStr.ToUpper()] = (!String.IsNullOrEmpty(coc.CurrentSchema) && coc.PA_HasValidQuestPA);
        Endisable();
      }
    }

    /// <summary>
    /// No selection or an unchecked profile counts as not validated.
    /// </summary>
    private bool IsPAValidated()
    {
      bool rtn;
      string s = GetSourceConnectionProfile() ?? "";
      ValidPA.TryGetValue( s.ToUpper(), out rtn);
      return rtn;
    }

    /// <summary>
    /// DecideCollectButtonMode returns Start during setup or after a failed reset and View
    /// otherwise, including when no set is loaded; None is never returned.
    /// </summary>
    private enum CollectButtonMode { None, View, Start };
    private CollectButtonMode DecideCollectButtonMode()
    {
      if (CurrentSet != null)
      {
        if (UIAState.IsSetupStage(CurrentSet.State) || CurrentSet.State == SetState.SCErrorResetCollect || CurrentSet.State == SetState.SCErrorResetResult)
        {
          return CollectButtonMode.Start;
        }
      }
      return CollectButtonMode.View;
    }
    #endregion

    /// <summary>
    /// View mode goes to the process page. Start mode, only when CheckOtherActiveSet returns null,
    /// grabs the inputs and asks for the target connection and schema. On OK the criteria are saved
    /// in SetupCriteria state, the database version is stored, and the set goes on to the collect
    /// page.
    /// </summary>
    void btnCollect_Click(object sender, EventArgs e)
    {
      switch (DecideCollectButtonMode())
      {
        case CollectButtonMode.View:
          Navigate(UIAControl.Process);
          break;
        case CollectButtonMode.Start:

          if (CheckOtherActiveSet(CurrentSet.ID) == null)
          {
            var aSet = GrabInputValues();
            using (var f = new frmSecondConnectionSchema(aSet.SourceConnectionProfile, aSet.SourceParsingSchema, true, true))
            {
              if (f.ShowDialog(this) == DialogResult.OK)
              {
                aSet.ConnectionProfile = f.ConnectionProfile;
                // An empty parsing user falls back to the target connection's current schema.
                aSet.ParsingSchema = !String.IsNullOrEmpty(f.ParsingUser) ? f.ParsingUser : TConnectionManager.GetCurrentSchema(f.ConnectionProfile);
                SaveCollectCriteria(aSet, SetState.SetupCriteria);
                SaveOracleMajorVersion(CurrentSet, aSet.ConnectionProfile);
                this.Dotfuscator_Collect_Click(aSet);
              }
            }
          }
          break;
      }
      Endisable();
    }

    private void btnViewSQL_Click(object sender, EventArgs e)
    {
      Navigate(UIAControl.Collect);
    }

    private string prevYellowContent = "";

    /// <summary>
    /// Runs the reset links written by YellowPanelReason once the user confirms the warning. While
    /// the set is being processed and a collect or advise check is running, the reset is queued as
    /// a chained command and a pause is dispatched; otherwise it runs at once.
    /// </summary>
    private void rchEdt_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
    {
      if (e is QLinkClickedEventArgs)
      {
        string linkId = ((QLinkClickedEventArgs)e).LinkID;
        switch (linkId)
        {
          case Z_LinkID_ResetCollect:
            if (MessageBox.ShowMessage.Warning(UIAString.Z_WarnResetToModifyCriteria, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
              if (UIAState.IsProcessWorking(this.CurrentSet.State))
              {
                if (ConcurrentHit(CurrentSet.ID, Processing.CheckCollect) || ConcurrentHit(CurrentSet.ID, Processing.CheckAdvise))
                {
                  // The break after the pause leaves the switch, so the immediate reset below is
                  // skipped.
                  CurrentSet.UIPersist.ChainCommand = new Queue<UIACommand>();
                  CurrentSet.UIPersist.ChainCommand.Enqueue(UIACommand.ResetCollect);
                  this.DispatchPause(CurrentSet);
                  break;
                }
              }
              this.ResetCollect(CurrentSet);
              break;
            }
            break;
          case Z_LinkID_ResetResult:
            if (MessageBox.ShowMessage.Warning(rcUIA.Warn_ResetResult, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
              if (UIAState.IsProcessWorking(this.CurrentSet.State))
              {
                if (ConcurrentHit(CurrentSet.ID, Processing.CheckCollect) || ConcurrentHit(CurrentSet.ID, Processing.CheckAdvise))
                {
                  CurrentSet.UIPersist.ChainCommand = new Queue<UIACommand>();
                  CurrentSet.UIPersist.ChainCommand.Enqueue( UIACommand.ResetResult);
                  this.DispatchPause(CurrentSet);
                  break;
                }
              }
              this.ResetResult(CurrentSet);
            }
            break;
        }
      }
    }

    /// <summary>
    /// Reloads only when NeedLoad is set and a set is present. Clear empties the page first so
    /// values from the previous set do not linger, then Populate fills it and Endisable sets
    /// states.
    /// </summary>
    public override void LoadPageContent()
    {
      if (NeedLoad)
      {
        if (CurrentSet != null)
        {
          Clear();
          if (CurrentSet != null)
          {
            Populate(CurrentSet);
            Endisable();
          }
        }
      }
      base.LoadPageContent();
    }

    #region Control Events

    // user changing source type from dropdown or other means signal the chart to re-graph

    private void dropdown_EditValueChanged(ChartDataMatchType arg)
    {
      // The criteria control names which views its change affects. The AWR count chart is not
      // reloaded, since its request carries only the profile and date.
      if (UserChanging)
      {
        RefreshChart(arg, false);
      }
      Endisable();
    }

    /// <summary>
    /// Cache key is arg, date and instance joined by string conversion, inside a per-profile
    /// dictionary created on first use. Example: arg AWRModule with a null instance gives AWRModule
    /// followed by the date in current-culture format. Callers check the profile for empty first,
    /// because dictionary keys cannot be null.
    /// </summary>
    private bool TryGetStoredDBValues(string connprof, string arg, DateTime dt, string instance, out object rtn)
    {
      if (!this.DBValues.ContainsKey(connprof))
      {
        this.DBValues[connprof] = new Dictionary<string, object>();
      }
      return this.DBValues[connprof].TryGetValue(arg + dt + instance, out rtn);
    }

    private void StoreDBValues(string connprof, string arg, DateTime dt, string instance, object sl)
    {
      if (!this.DBValues.ContainsKey(connprof))
      {
        this.DBValues[connprof] = new Dictionary<string, object>();
      }
      this.DBValues[connprof][arg + dt + instance] = sl;
    }

    /// <summary>
    /// Replaces the profile's cache with an empty one; null, empty or unknown profiles are ignored.
    /// </summary>
    private void ClearCachedDBValues(string connprof)
    {
      if (!String.IsNullOrEmpty(connprof) && this.DBValues.ContainsKey(connprof))
      {
        this.DBValues[connprof] = new Dictionary<string, object>();
      }
    }

    /// <summary>
    /// The schema list is cached under the fixed key Schema with the default date and an empty
    /// instance, so all dates share it. An unreachable connection returns an empty list without
    /// caching it.
    /// </summary>
    private List<string> GetSchema(string connprof, bool removeSYS )
    {
      if (!String.IsNullOrEmpty(connprof))
      {
        object o;
        if (TryGetStoredDBValues(connprof, "Schema", TOracleCommon.DEFAULT_DATETIME, "", out o))
        {
          return o as List<string>;
        }

        if (CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.CheckConnection(connprof))
        {
          Cursor.Current = Cursors.WaitCursor;
          List<string> rtn = base.GetSchemaFromDB(connprof, removeSYS);
          Cursor.Current = Cursors.Default;
          StoreDBValues(connprof, "Schema", TOracleCommon.DEFAULT_DATETIME, "", rtn);
          return rtn;
        }
      }
      return new List<string>();
    }


    /// <summary>
    /// Refills the combo on every open, from the cache once the schemas have been fetched.
    /// </summary>
    void cbbEdtSourceSchema_QueryPopUp(object sender, CancelEventArgs e)
    {
      CriteriaUtil.RefillCombo(cbbEdtSourceSchema, GetSchema(this.GetSourceConnectionProfile(), true), false);
    }

    void hypEdtSource_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
    {
      this.Navigate(UIAControl.ChooseSource);
      e.Handled = true;
    }

    /// <summary>
    /// A blank name reverts to the set's stored name; a name used by another workload gives a
    /// warning and the same revert. Cancel stays false in both cases, so focus can move on, and the
    /// following Validated finds no change to save.
    /// </summary>
    private void textEditWorkloadName_Validating(object sender, CancelEventArgs e)
    {
      if (string.IsNullOrEmpty(textEditWorkloadName.Text.Trim()))
      {
        this.DidUserSetTextEditWorkloadName = false;
        this.textEditWorkloadName.Text = CurrentSet.Name;
        e.Cancel = false;
        textEditWorkloadName.SelectAll();
        this.textEditWorkloadName.Focus();
      }
      else
      {
        if ((CurrentSet != null) && !             textEditWorkloadName.Text.Equals(CurrentSet.Name) 
          && (bool)base.BaseExecuteUIToUI(UIToUI.ValidateSetName, UIAControl.Desc, new string[] { CurrentSet.ID, this.textEditWorkloadName.Text }))
        {
          MessageBox.ShowMessage.Warning(string.Format(rcUIA.TheName0IsAlreadyInUseByAnotherWorkload, textEditWorkloadName.Text), MessageBoxButtons.OK);
          this.DidUserSetTextEditWorkloadName = false;
          this.textEditWorkloadName.Text = CurrentSet.Name;
          e.Cancel = false;
        }
      }
    }

    private void textEditWorkloadName_Validated(object sender, EventArgs e)
    {
      SaveSetName();
    }

    /// <summary>
    /// Sends ModifySetName only when the text differs from the stored name or no name is stored,
    /// carrying the user-defined flag with it.
    /// </summary>
    private void SaveSetName()
    {
      if (CurrentSet != null && (CurrentSet.Name == null || !CurrentSet.Name.Equals(this.textEditWorkloadName.Text)))
      {
        var s = this.CurrentSet.IDCopy();
        s.Name = this.textEditWorkloadName.Text;
        s.IsUserDefinedName = IsUserDefinedWorkloadName;
        base.ExecuteInController(UIACommand.ModifySetName, s);
      }
    }

    /// <summary>
    /// Hands the prepared set to the collect page through the base page-to-page channel.
    /// </summary>
    private void Dotfuscator_Collect_Click(Set aSet)
    {
      base.BaseExecuteUIToUI(UIToUI.Collect, UIAControl.Collect, aSet);
    }
    #endregion

    #region Adhoc reporting

    /// <summary>
    /// One entry keyed Collect Source holding the enum name, for example AWR.
    /// </summary>
    public IDictionary<string, string> GetCollectSource()
    {
      return new Dictionary<string, string>() { { "Collect Source", FSource.ToString() } };
    }
    #endregion

    #region text inputs

    /// <summary>
    /// "please connect once and then choose ..."
    /// </summary>
    public void SetChartTitleInstruction(bool hasPAInstance, bool connected)
    {
      // With a checked connection for a chartable source, hint titles are set only where a
      // selection is missing, such as a schema for the SGA Module and Action levels; if the
      // profile is no longer connected, every chart asks to connect. Without a checked connection,
      // each source gets its own connect prompt.
      string source = SQLWorkloadString.ToDisplayTextPrefix(FSource);
      if (HasSourceConnection() && (FSource == CollectSource.AWR || (FSource == CollectSource.PA && hasPAInstance) || FSource == CollectSource.SGA))
      {
        if (connected)
        {
          switch (FSource)
          {
            case CollectSource.PA:
              if (!hasPAInstance)
              {
                ucCriteriaTimeChart1.SetStatChartMainTitle(string.Format(rcUIA.SelectInstanceToDisplay0Snapshots, source));
              }
              break;
            case CollectSource.SGA:
              switch (FSGAValue)
              {
                case SGAValue.Module:
                case SGAValue.Action:
                  if (!ucCriteriaSGA1.HasSchema())
                  {
                    ucCriteriaItemChart1.SetChartMainTitle(string.Format(rcUIA.SelectSchemaToDisplay0Statistics, source ), false);
                  }
                  break;
              }
              break;
          }
        }
        else
        {
          ucCriteriaTimeChart1.SetStatChartMainTitle(Z_ConnectToViewWorkload);
          ucCriteriaTimeChart1.SetSQLCountChartMainTitle(Z_ConnectToViewWorkload);
          ucCriteriaItemChart1.SetChartMainTitle(Z_ConnectToViewWorkload, false);
        }
      }
      else
      {
        switch (FSource)
        {
          case CollectSource.AWR:
            ucCriteriaTimeChart1.SetSQLCountChartMainTitle(string.Format(rcUIA.ConnectDatabaseToDisplay0Information, source));
            ucCriteriaTimeChart1.SetStatChartMainTitle(string.Format(" " ));
            break;
          case CollectSource.PA:
            ucCriteriaTimeChart1.SetStatChartMainTitle(string.Format(rcUIA.ConnectDatabaseAndSelectInstanceToDisplay0Snapshots, source));
            break;
          case CollectSource.SGA:
            switch (FSGAValue)
            {
              case SGAValue.Schema:
                ucCriteriaItemChart1.SetChartMainTitle(string.Format(rcUIA.ConnectDatabaseToDisplay0Statistics, source), false);
                break;
              case SGAValue.Module:
              case SGAValue.Action:
                ucCriteriaItemChart1.SetChartMainTitle(string.Format(rcUIA.ConnectDatabaseAndSelectSchemaToDisplay0Statistics, source), false);
                break;
            }
            break;
        }
      }
    }

    #endregion

    #region implement empty inputted fields

    private void textEditWorkloadName_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
    {
      if (string.IsNullOrEmpty(textEditWorkloadName.Text.Trim()))
      {
        e.ErrorText = rcUIA.TheWorkloadNameCanNotBeEmptyString;
      }
    }
    #endregion

    /// <summary>
    /// True only when a privilege check stored a result for the selected profile and its reported
    /// major version is 10 or more; an unchecked profile counts as older.
    /// </summary>
    private bool IsOracleVersionAfter9()
    {
      ConnectionPrivilege p;
      return (LatestPriv.TryGetValue(GetSourceConnectionProfile() ?? "", out p) && p.PrivAllModules.Version >= 10);
    }

    /// <summary>
    /// The first change after DidUserSetTextEditWorkloadName was cleared is treated as coming from
    /// code and only sets the flag again; any later change marks the name user-defined. Example:
    /// Populate clears the flag and sets the text, so the name stays a default; the user's next
    /// keystroke sets IsUserDefinedWorkloadName.
    /// </summary>
    private void textEditWorkloadName_TextChanged(object sender, EventArgs e)
    {
      if (this.DidUserSetTextEditWorkloadName)
      {
        IsUserDefinedWorkloadName = true;
      }
      DidUserSetTextEditWorkloadName = true;
    }

    /// <summary>
    /// Starts true, so a text change before any code clears it counts as a user edit.
    /// </summary>
    bool DidUserSetTextEditWorkloadName = true;

    /// <summary>
    /// Tab moves focus forward to the next tab stop, wrapping after the last one.
    /// </summary>
    private void rchEdt_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyData == Keys.Tab) 
      {
        this.rchEdt.SelectNextControl(rchEdt, true, true, true, true);
      }
    }
  }
}
