/*
 * Acts as the tab header for workload sets. It keeps the list of sets opened in this session and
 * drives a three-page tab control from actions routed in through ExecuteInUIFromUserControl.
 * Creating or opening a set makes it current in the main UI, navigates to it and then adds it to
 * the list. State updates re-run Endisable, which enables the second and third pages from the
 * current set's state. Deleting sends ID copies of the sets to the main UI and drops them from the
 * list only if that succeeds. The home and close buttons clear the current set and navigate back
 * to the description view. Session name edits are checked in the Changing handler before the
 * Changed handler pushes them to the controller.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Common.IndexAnalysis;
using Quest.Tuning.Common.TabComponent;
using Quest.Tuning.Common.TuningPlan;
using Quest.Tuning.Common.TuningPlan.ChangeHistory;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.MessageBox;
using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;

namespace Quest.Tuning.Oracle.UIA
{
    public partial class ucUIASetTabHeadMidUI : UIAMidLvl
    {
        #region controls and variables
        /// <summary>
        /// Sets opened in this session, in the order they were added. AddSetIntoList keeps out
        /// duplicates and DeleteSet removes entries. Every lookup goes through IndexOf or Contains,
        /// so matching depends on Set's equality, not on the ID strings.
        /// </summary>
        private BindingList<Set> FSetList;
		#endregion				

		#region Class Initialize
		/// <summary>
		/// The list is built before InitializeComponent, so SetList is non-null from construction.
		/// Help wiring is skipped whenever DesignMode reports true.
		/// </summary>
		public ucUIASetTabHeadMidUI()
		{
			FSetList = new BindingList<Set>();
			InitializeComponent();

			if (!DesignMode)
			{
				InitHelp();
			}
		}

		/// <summary>
		/// Returns the same list instance this control edits, so callers see later adds and removes
		/// and can change it themselves.
		/// </summary>
		public BindingList<Set> SetList
		{
			get
			{
				return FSetList;
			}
		}
		#endregion

		#region Initialize Help
		/// <summary>
		/// initialize help file 
		/// </summary>
		private void InitHelp()
		{
			// The help file must be set on the provider before AssignHelpTopic links this control
			// to the UIA topic.
			this.hlpUIASetTabHeader.HelpNamespace = Quest.Tuning.Oracle.Common.TOracleCommon.GetOracleHelpFile();
			THelpFile.AssignHelpTopic(this.hlpUIASetTabHeader, this, HelpTopics.UIA);
		}
		#endregion
        
        #region CheckIfAllowDistachMidUI
        /// <summary>         
        /// Check if any other session in process or running analyzer.
        /// </summary>
        private Boolean CheckIfAllowDistachUI()
        {
            // Each listed set is checked in turn; the first one ConcurrentHit reports for
            // CheckAllowCloseSet makes result false and stops the loop. For example, with two sets
            // where the second is busy, the method returns false and no prompt appears.
            Set setInSystemTray = null;
            bool result = true;
            foreach (Set aSet in this.FSetList)
            {
                result = !ConcurrentHit(aSet.ID, Processing.CheckAllowCloseSet);
                if (!result)
                {
                    break;
                }
            }

            // Only when no listed set is busy does it ask the description UI for a set still
            // running in the background. If one exists, the user's answer decides: No returns
            // false and Yes returns true.
            if (result)
            {
                setInSystemTray = BaseExecuteUIToUI(UIToUI.CheckIfAnyOtherActiveSession, UIAControl.Desc, "-1") as Set;
                if (setInSystemTray != null)
                {
                    if (ShowMessage.Question(string.Format(rcUIA.TheIndexEvaluationProcessForSQLWorkload0IsRunningAndWillContinueRunningInTheSystemTrayAfterClosingThisApplicationContinueAndCloseTheApplication, setInSystemTray.Name), rcUIA.BackgroundExecution, MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }

            return result;
        }
        #endregion
		#region Execute Message
        /// <summary>
        /// execute action from UI.
        /// </summary>
        /// <param name="aAction"></param>
        /// <param name="aObject"></param>
        /// <returns></returns>
        public override object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            // Only the detach check, the quit prompt and a non-null DeleteSet return a value;
            // every other branch falls through and returns null.
            object result = null;
            // Null whenever the payload is not a single Set, for example the List<Set> passed for
            // deletions.
            Set aSet = aObject as Set;
            if (aAction is CommandReturn)
            {
                CommandReturn aCommand = (CommandReturn)aAction;
                UIACommand action = aCommand.Command;
            }
            else if (aAction is ControllerAction)
            {
                ControllerAction action = (ControllerAction)aAction;
                switch (action)
                {
                    case ControllerAction.CheckIfAllowDistachUI:
                        return CheckIfAllowDistachUI();
						
					case ControllerAction.PromptQuit:
                        return CloseAll();
						
                    case ControllerAction.UpdateSetName:
                        // Only the current set's name is shown; whether it is shown depends on
                        // CurrentSet. The listed entry is renamed only if it is held here.
                        if (aSet != null)
						{
							if (IsCurrent(aSet)) ucTabControl.SessionName = aSet.Name;
                            if (CurrentSet != null)
                                ucTabControl.SessionNameVisible = true;
                            else
                                ucTabControl.SessionNameVisible = false;

                            // The name is copied onto the listed entry matched by equality, which
                            // may be a different instance from the one passed in.
                            int index = FSetList.IndexOf(aSet);
                            if (index != -1)
                                FSetList[index].Name = aSet.Name;
						}
                        break;
                        
                    case ControllerAction.UpdateSetState:
                        if (aSet != null && FSetList != null)
                        {
                            #region update set state
                            int index = -1;
                            bool bMoveToTuningTab = false;
                            index = FSetList.IndexOf(aSet);
                            if (index != -1)
                            {
                                // The flag is set only for the move from SCRestarted to
                                // SCFillingPlan, and it is read against the listed entry before
                                // its state is overwritten.
                                if (FSetList[index].State == SetState.SCRestarted && aSet.State == SetState.SCFillingPlan) bMoveToTuningTab = true;
                               FSetList[index].State = aSet.State;
                            }
                            #endregion

                            #region endisable
                            // Endisable reads CurrentSet, not the list, and it runs before the
                            // page switch so the second page's enabled state reflects the new
                            // state when it is selected.
                            Endisable();
                            #endregion

                            #region Automatically move SQL Workload from Advise to Tune
                            if (bMoveToTuningTab)
                                ucTabControl.SelectedTabPage = ucTabControl.PageSecond;
                            #endregion
                        }
                        break;

                    case ControllerAction.NewSetForWorkflow:
                        // The current set's collect criteria are saved only while it is still in a
                        // setup stage, before CreateSet replaces it as current.
                        if (CurrentSet != null && UIAState.IsSetupStage(CurrentSet.State))
                        {       
                            BaseExecuteUIToUI(UIToUI.PreserveCollectCriteria, UIAControl.CollectCriteria, null);
                        }
                        CreateSet();
                        break;

                    default:
                        break;
                }
            }
            else if (aAction is UIToUI)
            {
                UIToUI action = (UIToUI)aAction;
                switch (action)
                {
                    case UIToUI.NotifySetDeleted:					
                        // The payload must be a List<Set>; anything else ends the branch and
                        // returns null.
                        List<Set> setActions = aObject as List<Set>;
                        if (setActions == null) 
						{
							break;
						}

                        foreach (Set aDeletedSet in setActions)
                        {
                            if (aDeletedSet != null && this.SetList != null)
                            {
                               
                                // Only sets found in the list are reported. The listed instance is
                                // made the usage-statistics current set before the four events
                                // read it. Sets are not removed from the list here.
                                int nSetIndex = FSetList.IndexOf(aDeletedSet);
                                if (nSetIndex != -1)
                                {                                    
                                    UIACustomUsageStatistics.CurrentSet = this.FSetList[nSetIndex];
                                    Collect_UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session();
                                    Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session();
                                    Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session();
                                    Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session();
                                }
                            }
                        }

                        break;

					case UIToUI.NewSet:
						CreateSet();
						break;
						
                    case UIToUI.OpenSet:
                        if (aSet != null)
                        {
                            OpenSet(aSet);
                        }
                        break;

                    case UIToUI.DeleteSet:
                        // A null or wrong-typed payload breaks out and returns null rather than a
                        // bool.
                        List<Set> aSets = aObject as List<Set>;
						
                        if (aSets == null) 
						{
							break;
						}

                        return DeleteSet(aSets);

                    // sync up the tab when sql workload is loaded
                    case UIToUI.SyncTab:
                        // The handler is detached so that selecting a page from code does not run
                        // Navigate again. It is reattached afterwards, and tab values other than
                        // the three listed leave the selection unchanged.
                        ucTabControl.SelectedPageChanged -= new TabPageChangedEventHandler(ucTabControl_SelectedPageChanged); 
                        switch ((UIATab)aObject)
                        {
                            case UIATab.SQL:
                                ucTabControl.SelectedTabPage = ucTabControl.PageFirst;
                                break;
                            case UIATab.Process:
                                ucTabControl.SelectedTabPage = ucTabControl.PageSecond;
                                break;
                            case UIATab.Result:
                                ucTabControl.SelectedTabPage = ucTabControl.PageThird;
                                break;
                        }
                        ucTabControl.SelectedPageChanged += new TabPageChangedEventHandler(ucTabControl_SelectedPageChanged);
                        break;

                    case UIToUI.EnDisable: 
                        Endisable();
                        break;

                    default:
                        break;
                }
            }

            return result;
        }

		private void OpenSet(Set aSet)
		{
			if (aSet != null)
			{
				// The set is made current first so that Endisable reads it. Navigation follows,
				// and the set joins the list last, at most once.
				this.SetCurrentSet(aSet);
				Endisable();
				Navigate(aSet);
				AddSetIntoList(aSet);
			}
		}

        private void SetCurrentSet(Set aSet)
        {
			if (aSet != null)
            {
                // The main UI is told only for a non-null set, while name visibility always
                // follows the argument, so passing null just hides the name.
                BaseExecuteUIToUI(UIToUI.SetCurrentSet, UIAControl.MainMid, aSet);
                ucTabControl.SessionName = aSet.Name;
            }
            ucTabControl.SessionNameVisible = (aSet != null);
        } 

		private object Action(UIACommand action, object arg)
		{
            // Only NewSet and ModifySetName reach the controller; every other command returns
            // null.
            if ((action == UIACommand.NewSet) || (action == UIACommand.ModifySetName))
		    {
                return this.ExecuteInController(action, arg);
		    }

            return null;
        }

        private void CreateSet()
        {
            Set aNewDefault = new Set();
            // The default name comes from the description UI and is cast to String, so that call
            // must return a string.
            aNewDefault.Name = (String)this.BaseExecuteUIToUI(UIToUI.GetDefaultWorkloadName, UIAControl.Desc, null);
            List<Set> ret = Action(UIACommand.NewSet, aNewDefault) as List<Set>;
            if ((ret != null) && (TCommon.HasElement(ret)))
            {
                // The first element of the controller's result is taken as the new set and given
                // the default name before it becomes current, is navigated to and is listed. A
                // null or empty result leaves everything unchanged.
                ret[0].Name = aNewDefault.Name;
                SetCurrentSet(ret[0]);
                Navigate(ret[0]);
                AddSetIntoList(ret[0]);
            }
        }

        private void AddSetIntoList(Set aSet)
        {
            if (aSet != null && !FSetList.Contains(aSet))
                FSetList.Add(aSet);
        }
        #endregion

        private void ucUIASetTabMidUI_Load(object sender, EventArgs e)
        {
            if (DesignMode) return;
        }

        #region Prepare Close All

        /// <summary>
        /// Always returns true, so the quit prompt action never blocks.
        /// </summary>
        Boolean CloseAll()
        {
            return true;
        }
        #endregion

        #region Delete Set

        bool DeleteSet(List<Set> aSets)
        {
            // The default form asks the main UI to delete the sets, not just to drop them from the
            // tabs.
            return this.DeleteSet(aSets, false);
        }

        bool DeleteSet(List<Set> aSets, Boolean aJustRemoveFromList)
        {
            bool result = true;
            if (aSets != null)
            {
                // The main UI receives ID copies rather than the listed objects. Each element of
                // aSets is used directly, so the list must not contain nulls.
                List<Set> aIDs = new List<Set>();
                foreach (Set aSet in aSets)
                    aIDs.Add(aSet.IDCopy());

                if (!aJustRemoveFromList)
                {
                    // The reply is cast to bool. When it is false the list keeps the sets and
                    // false is returned. With aJustRemoveFromList true this call is skipped and
                    // the sets are only removed locally.
                    result = (Boolean)BaseExecuteUIToUI(UIToUI.DeleteSet, UIAControl.MainMid, aIDs);
                }

                if (result)
                {
                    foreach (Set aSet in aSets)
                        this.FSetList.Remove(aSet);
                }
            }
            return result;
        }
        #endregion

        public override void Endisable()
        {
            Set curSet = CurrentSet;

            if (curSet != null)
            {
                // Both reset-error states disable the second and third pages regardless of stage;
                // Endisable never changes the first page.
                bool error = curSet.State == SetState.SCErrorResetCollect || curSet.State == SetState.SCErrorResetResult;

                ucTabControl.PageSecond.PageEnabled = UIAState.IsProcessStage(curSet.State) && !error;
                // The third page also needs either a Best result or at least one entry in Gens.
                // For example, a scheduled set with no Best and an empty Gens keeps it disabled.
                ucTabControl.PageThird.PageEnabled = (UIAState.IsAdviseStage(curSet.State) || curSet.State == SetState.SCScheduled) && !error &&
                    (curSet != null) && ((curSet.Best != null) || (TCommon.HasElement(curSet.Gens)));

            }
            else
            {
                // With no current set, only the first page stays usable.
                ucTabControl.PageSecond.PageEnabled = false;
                ucTabControl.PageThird.PageEnabled = false;
            }
        }

        #region UI Process
        private void ucTabControl_HomeButtonClick(object sender, EventArgs e)
        {
			Set curSet = CurrentSet;
			// Criteria are saved automatically only in SetupCriteria, before GoHome clears the
			// current set.
			if ((curSet != null) && (curSet.State == SetState.SetupCriteria))
			{
				// auto save criteria when going back to home 
				BaseExecuteUIToUI(UIToUI.PreserveCollectCriteria, UIAControl.CollectCriteria, null); 
			}
            GoHome();
        }

        private void ucTabControl_CloseButtonClick(object sender, EventArgs e)
        {
            Boolean result = false;
            Set curSet = CurrentSet;
            if (curSet != null)
            {
                // Sets still in SetupCriteria or SCErrorResetCollect are deleted through the main
                // UI. Any other state only removes the set from the tab list. With no current set,
                // result stays false and nothing happens.
                switch (curSet.State)
                {
                    case SetState.SetupCriteria:
                    case SetState.SCErrorResetCollect:
                        List<Set> aSet = new List<Set>();
                        aSet.Add(curSet);
                        result = DeleteSet(aSet);
                    break;
                    default:
                        List<Set> aSchedule = new List<Set>();
                        aSchedule.Add(curSet);
                        result = DeleteSet(aSchedule, true);
                    break;
                }
            }
            // The view returns home only when the delete or removal succeeded.
            if (result) GoHome();
        }
               
        private void ucTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Each of the three pages maps to its tab; any other page is ignored.
            if (e.Page == ucTabControl.PageFirst)
                Navigate(UIATab.SQL);
            else if (e.Page == ucTabControl.PageSecond)
                Navigate(UIATab.Process);
            else if (e.Page == ucTabControl.PageThird)
                Navigate(UIATab.Result);
        }

        private void GoHome()
        {
            // The current set is cleared in the main UI before the view switches to the
            // description page.
            this.BaseExecuteUIToUI(UIToUI.SetCurrentSet, UIAControl.MainMid, null);
            Navigate((UIAControl.Desc));
        }

        private void ucTabControl_SessionNameChanged(object sender, EventArgs e)
        {
            // Runs after the Changing handler has accepted the name and reads CurrentSet
            // throughout. The name is stored and the collect-criteria UI is told before the set is
            // marked user-defined.
            CurrentSet.Name = ucTabControl.SessionName;
            BaseExecuteUIToUI(UIToUI.UpdateSetNameToUserDefinedWorkloadName, UIAControl.CollectCriteria, null);
            CurrentSet.IsUserDefinedName = true;
            // The controller receives an ID copy that carries only the new name and the
            // user-defined flag, not the whole current set.
            Set aSet = CurrentSet.IDCopy();
            aSet.Name = CurrentSet.Name;
            aSet.IsUserDefinedName = CurrentSet.IsUserDefinedName;
            Action(UIACommand.ModifySetName, aSet);
        }

        private void ucTabControl_SessionNameChanging(object sender, ChangingEventArgs e)
        {
            // Blank or whitespace-only names are rejected; for example, "  " trims to empty and
            // shows the error. Setting Cancel keeps the old name.
            if (String.IsNullOrEmpty(e.NewValue.ToString().Trim()))
            {
                ShowMessage.Error(rcUIA.TheWorkloadNameCanNotBeEmptyString, MessageBoxButtons.OK);
                e.Cancel = true;
            }
            else if ((bool)BaseExecuteUIToUI(UIToUI.ValidateSetName, UIAControl.Desc, new String[] { CurrentSet.ID, e.NewValue.ToString() }))
            {
                ShowMessage.Warning(string.Format(rcUIA.TheName0IsAlreadyInUseByAnotherWorkload, e.NewValue.ToString()), MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        #region Other tools

        /// <summary>
        /// collect custom_optimizeindexes_indexes_recommended_in_deleted_optimized_indexes_session
        /// </summary>
        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session()
        {
            // Each collector builds its dictionary from UIACustomUsageStatistics, which relies on
            // the CurrentSet assigned in the deletion branch, and sends it as an OptimizeIndexes
            // feature event under a fixed name.
            Dictionary<string, string> keyValuePair = (Dictionary<string, string>)UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Deleted_Optimized_Indexes_Session();
            Quest.Tuning.Common.Business.CollectUserStatistics.UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeIndexes", "Custom OptimizeIndexes Indexes Recommended in Deleted Optimized Indexes Session", keyValuePair);
        }
        /// <summary>
        /// collect custom_optimizeindexes_percentage_improvement_of_deleted_optimize_indexes_session
        /// </summary>
        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session()
        {
            // Uses the same CurrentSet as the other collectors, so it must run after that
            // assignment.
            Dictionary<string, string> keyValuePair = (Dictionary<string, string>)UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Deleted_Optimize_Indexes_Session();
            Quest.Tuning.Common.Business.CollectUserStatistics.UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeIndexes", "Custom OptimizeIndexes Percentage Improvement of Deleted Optimized Indexes Session", keyValuePair);
        }
        /// <summary>
        /// collect custom_optimizeindexes_percentage_of_affected_sql_in_deleted_optimized_indexes_session
        /// </summary>
        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session()
        {
            // The returned object is cast to Dictionary<string, string>, so the statistics call
            // must return that type.
            Dictionary<string, string> keyValuePair = (Dictionary<string, string>)UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Deleted_Optimized_Indexes_Session();
            Quest.Tuning.Common.Business.CollectUserStatistics.UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeIndexes", "Custom OptimizeIndexes Percentage of Affected SQL in Deleted Optimized Indexes Session", keyValuePair);
        }
        /// <summary>
        /// collect custom_optimizeindexes_percentage_of_improved_sql_in_deleted_optimized_indexes_session
        /// </summary>
        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session()
        {
            // This is the last of the four events sent for each listed set that was deleted.
            Dictionary<string, string> keyValuePair = (Dictionary<string, string>)UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Deleted_Optimized_Indexes_Session();
            Quest.Tuning.Common.Business.CollectUserStatistics.UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeIndexes", "Custom OptimizeIndexes Percentage of Improved SQL in  Deleted Optimized Indexes Session", keyValuePair);
        }
        #endregion
		#endregion
    }
}
