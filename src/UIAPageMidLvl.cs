/*
 * Base page for the UI. It tracks whether a page must reload, writes status-bar text through
 * BaseUI, and turns a set's state, run mode and concurrent-processing flags into a StateCase for
 * enabling controls. The constructor subscribes to OnSetChanged, so each change of the current set
 * marks the page for reload and is forwarded to the virtual CurrentSetChanged. Subclasses supply
 * LoadPageContent, the three status-text providers and CurrentSetChanged. The page also settles
 * conflicts with another active set before an index search, and saves collect criteria and the
 * Oracle major version through ExecuteInController.
 */
using System;
using System.Windows.Forms;

using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.SQLWorkload.BusinessLogic;
using Quest.Tuning.Common;
using Quest.Tuning.Shared.SQLDM;
using Quest.Tuning.Common.DataCollection;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using DS = Quest.Tuning.Oracle.SQLWorkload.DefaultSchema;
using Quest.Tuning.Oracle.SQLWorkload.BusinessLogic.GatherIndexes;
using Quest.Tuning.Oracle.SQLWorkload.BusinessLogic.IndexCandidates;
using Quest.Tuning.Oracle.SQLWorkload.BusinessLogic.TuneIndividual;




namespace Quest.Tuning.Oracle.UIA
{

    #region PageMidLvl
    public class UIAPageMidLvl : UIAMidLvl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts true so the first display loads. It is set again by a set change or
        /// InvalidateContent and cleared only by the base LoadPageContent.
        /// </summary>
        private bool FNeedLoad = true;
        /// <summary>
        /// Conflict prompts used by CheckOtherActiveSet, formatted there with the other set's name.
        /// This one is for a scheduled set and the next one for a running set.
        /// </summary>
        private string Z_ConfictWithSchedule = rcUIA.AnIndexSearchForSQLWorkload0IsCurrentlyScheduledYouCanRunOrScheduleOnlyOneIndexSearchAtATimeContinuingWillDisableThatSQLWorkloadSScheduledIndexSearchDoYouWishToContinue;
        private string Z_ConfictWithRuning = rcUIA.AnIndexSearchForSQLWorkload0IsCurrentlyRunningYouCanRunOrScheduleOnlyOneIndexSearchAtATimeContinuingWillStopThatSQLWorkloadSIndexSearchDoYouWishToContinue;

        public UIAPageMidLvl()
        {
            InitializeComponent();
            OnSetChanged += new CurrentSetChangeEventHandler(SetChanged);
        }

        private void SetChanged(object sender, CurrentSetChangeEventArgs e)
        {
            // The flag is raised before subclasses react, so a CurrentSetChanged override sees
            // NeedLoad as true.
            FNeedLoad = true;
            CurrentSetChanged(e);
        }

        #region prop/methods

        /// <summary>
        /// HACK, this has really not good name, mean that you`re first time,
        /// or set changed, or need update.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool NeedLoad
        {
            get { return FNeedLoad; }
        }

        public void InvalidateContent()
        {
            FNeedLoad = true;
        }

        public virtual void LoadPageContent()
        {
            // Overrides must call this base, or the page stays marked as needing a load.
            FNeedLoad = false;
        }

        protected bool IsCurrentPage()
        {
            // HasBaseUI is tested first, so the query and the bool cast are skipped when there is
            // no base UI.
            return HasBaseUI() && (bool)BaseExecuteUIToUI(UIToUI.IsCurrentPage, UIAControl.MainMid, this);
        }

        public void RefreshCountText()
        {
            // Only the page currently shown writes its count to the bottom line.
            if(IsCurrentPage() && HasBaseUI()) BaseUI.SetDisplayText(TStatusBarID.BottomLine, CountText());
        }

        public void RefreshResultImprovementText()
        {
             // Unlike the count text, this has no current-page check and writes to the same bottom
             // line, so whichever call runs last wins.
             if(HasBaseUI()) BaseUI.SetDisplayText(TStatusBarID.BottomLine, PrimaryGoalImprovementText());
        }

        public void RefreshResultSummaryText()
        {
            if(HasBaseUI()) BaseUI.SetDisplayText(TStatusBarID.Result, ResultSummaryText());
        }

        protected void SetStatusText(TStatusBarID id, Set aSet, string s)
        {
            // Status text is written only when aSet is the current set and this page is showing.
            if(IsCurrent(aSet) && IsCurrentPage() && HasBaseUI()) BaseUI.SetDisplayText(id, s);
        }

        protected void ClearStatusBar()
        {
            // Blanks every status field this class writes and hides the progress bar.
            if(HasBaseUI())
            {
                BaseUI.SetDisplayText(TStatusBarID.BottomLine, "");
                BaseUI.SetDisplayText(TStatusBarID.Result, "");
                BaseUI.SetDisplayText(TStatusBarID.BottomLine2, "");
                BaseUI.SetDisplayText(TStatusBarID.Message01, "");
                BaseUI.SetDisplayText(TStatusBarID.TaskStatus, "");
                BaseUI.SetProgressbarVisible(false);
            }
        }

        protected void RefreshProgressBar(Set aSet)
        {
            if(IsCurrent(aSet) && HasBaseUI())
            {
                // Visibility follows the CheckProgress flag for the current set's ID.
                // IsCurrent(aSet) has already tied aSet to it.
                Boolean b = ConcurrentHit(CurrentSet.ID, Processing.CheckProgress);
                BaseUI.SetProgressbarVisible(b);
            }
        }

        #region virtual

        protected virtual string CountText()
        {
            return "";
        }

        protected virtual string PrimaryGoalImprovementText()
        {
            return "";
        }

        protected virtual string ResultSummaryText()
        {
            return "";
        }

        #endregion


        protected void SaveCollectCriteria(Set aSet, SetState aState)
        {
            // Does nothing unless both the current set and aSet exist.
            if(CurrentSet != null && aSet != null)
            {
                // The new state is set on aSet only; CurrentSet's state is left alone.
                aSet.State = aState;

                //aSet has to have CollectCriteria
                CurrentSet.CollectCriteria = aSet.CollectCriteria;

                // Connection and parsing-schema settings are copied to CurrentSet together with
                // the criteria, so the page's view matches what is sent to the controller.
                CurrentSet.ConnectionProfile = aSet.ConnectionProfile;
                CurrentSet.ParsingSchema = aSet.ParsingSchema;
                CurrentSet.SourceConnectionProfile = aSet.SourceConnectionProfile;
                CurrentSet.SourceParsingSchema = aSet.SourceParsingSchema;

                // do Not Save Set State Now

                ExecuteInController.Invoke(UIACommand.ModifyCollectCriteria, aSet);
            }
        }

        protected static void RefillCombo<T>(DevExpress.XtraEditors.Repository.RepositoryItemComboBox cbe, System.Collections.Generic.List<T> ls, bool canAny, bool canDefault)
        {
            // Optional All and Default entries go in first so they head the list, followed by ls
            // in order.
            cbe.Items.Clear();

            if(canAny) cbe.Items.Add(Quest.Tuning.Oracle.Common.rsOracleCommon.All);
            if(canDefault) cbe.Items.Add(Quest.Tuning.Oracle.Common.rsOracleCommon.Default);

            cbe.Items.AddRange(ls);
        }

        #region UI Commands
        protected void ResetCollect(object arg)
        {
            // Both reset commands are sent to the Collect control; they differ only in the UIToUI
            // command.
            BaseExecuteUIToUI(UIToUI.ResetCollect, UIAControl.Collect, arg);
        }

        protected void ResetResult(object arg)
        {
            BaseExecuteUIToUI(UIToUI.ResetResult, UIAControl.Collect, arg);
        }
        #endregion

        protected virtual void CurrentSetChanged(CurrentSetChangeEventArgs aChangeInfo)
        {
        }

        #region Enable/Disable/button text handling

        /// <summary>
        /// Order of precedence: error and aborted states win regardless of mode or flags. Then each
        /// run mode checks its own state list, where Pausing beats Advising, which beats HasError,
        /// which beats schedule. Anything not matched falls to the default at the end. Example:
        /// Stopped, SCPausedPlan, no pause or advise, no error, HasSchedule true, schedule not
        /// ended gives StoppedCanSchedule. Without a current set the result is None.
        /// </summary>
        protected StateCase DecideState(SetState state, RunMode runMode, Boolean HasSchedule, Boolean HasError)
        {
            if(CurrentSet != null)
            {
                Boolean Pausing = ConcurrentHit(CurrentSet.ID, Processing.CheckPause);
                Boolean Advising = ConcurrentHit(CurrentSet.ID, Processing.CheckAdvise);

                switch(state)
                {
                    case SetState.SCErrorFillingSQL:
                        return StateCase.ErrorCantStart;

                    case SetState.SCAbortedSQL:
                        return StateCase.AbortedMustReset;
                }

                if(runMode == RunMode.Stopped)
                {
                    switch(state)
                    {
                        case SetState.SCFillingSQL:
                        case SetState.SCAllFilled:
                        case SetState.SCFillingPlan:
                        case SetState.SCPausedPlan:
                        case SetState.TLPausedTable:
                        case SetState.ICPausedIndexCandidates:
                        case SetState.GAPausedIndexes:
                            if(Pausing) return StateCase.Ending;
                            // Advising in Stopped mode means a start or stop is under way.
                            if(Advising) return StateCase.BeginningOrEnding;
                            if(HasError) return StateCase.ErrorCanStart;
                            if(HasSchedule)
                            {
                                if(UIAUtil.ScheduleEnded(CurrentSet)) return StateCase.EndBySchedule;
                                return StateCase.StoppedCanSchedule;
                            }
                            return StateCase.StoppedCanStart;

                        default:
                            break;
                    }
                }

                if(runMode == RunMode.Started)
                {
                    switch(state)
                    {
                        case SetState.SCFillingSQL:
                        case SetState.SCAllFilled:
                        case SetState.SCFillingPlan:
                        case SetState.TLAllFilled:
                        case SetState.TLFillingTable:
                        case SetState.ICAllFilled:
                        case SetState.ICFillingIndexCandidates:
                        case SetState.GAFillingIndexes:
                            if(Pausing) return StateCase.Ending;
                            // In Started mode an active advise reports StartRunning. With no flag
                            // set it reports StoppedCanStart.
                            if(Advising) return StateCase.StartRunning;
                            if(HasError) return StateCase.ErrorCanStart;
                            return StateCase.StoppedCanStart;

                        default:
                            break;
                    }
                }

                if(runMode == RunMode.Scheduled)
                {
                    switch(state)
                    {
                        // Paused, pausing and plain error states under a schedule break out of the
                        // switch and are decided by the default handling below.
                        case SetState.SCPausedPlan:
                        case SetState.SCPausingPlan:
                        case SetState.SCErrorFillingPlan:

                        case SetState.TLPausedTable:
                        case SetState.TLPausingTable:
                        case SetState.TLErrorFillingTable:

                        case SetState.ICPausedIndexCandidates:
                        case SetState.ICPausingIndexCandidates:
                        case SetState.ICErrorFillingIndexCandidates:

                            //set belong to running deciding? so depend of runMode info
                            break;

                        case SetState.SCFillingSQL:
                        case SetState.SCFillingPlan:

                        case SetState.TLAllFilled:
                        case SetState.TLFillingTable:

                        case SetState.ICAllFilled:
                        case SetState.ICFillingIndexCandidates:

                        case SetState.GAFillingIndexes:
                            if(Pausing) return StateCase.Ending;
                            if(Advising) return StateCase.ScheduleRunning;
                            if(HasError) return StateCase.ErrorStillScheduling;
                            return StateCase.ScheduleRunning;

                        // States where a scheduled set is idle between runs report
                        // ScheduleSleeping unless a pause is in progress or an error is flagged.
                        case SetState.SCAllFilled:

                        case SetState.SCScheduled:
                        case SetState.SCErrorFillingPlanStillScheduling:

                        case SetState.TLErrorFillingTableStillScheduling:

                        case SetState.ICErrorFillingIndexCandidatesStillScheduling:

                        case SetState.GAErrorFillingIndexesStillScheduling:
                            if(Pausing) return StateCase.Ending;
                            if(Advising) return StateCase.ScheduleSleeping;
                            if(HasError) return StateCase.ErrorStillScheduling;

                            return StateCase.ScheduleSleeping;
                    }
                }

                //if other cases fail then do a default handling
                if(Pausing) return StateCase.Ending;
                if(Advising) return StateCase.BeginningOrEnding;
                if(HasError) return StateCase.ErrorCanStart;
                // The default path never checks ScheduleEnded, so any set with a schedule lands on
                // StoppedCanSchedule.
                if(HasSchedule) return StateCase.StoppedCanSchedule;

                return StateCase.StoppedCanStart;
            }

            return StateCase.None;
        }

        protected Set CheckOtherActiveSet(String currID)
        {
            // Asks the Desc control for another active set, passing currID. The result is null
            // when there is none.
            Set otherSet = BaseExecuteUIToUI(UIToUI.CheckIfAnyOtherActiveSession, UIAControl.Desc, currID) as Set;
            if(otherSet != null)
            {
                String msg = string.Empty;
                if(otherSet.RunMode == RunMode.Scheduled)
                {
                    msg = String.Format(Z_ConfictWithSchedule, otherSet.Name);
                }
                else
                {
                    msg = String.Format(Z_ConfictWithRuning, otherSet.Name);
                }
                // Yes resolves the conflict and makes the method return null. No returns the other
                // set, so a non-null result means the caller should not proceed.
                if(ShowMessage.Error(msg, rcUIA.IndexSearchConflict, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    //switch to GenGlobe to do stop/del Schedule
                    Paused = false;
                    // A scheduled set has its schedule stopped through the controller using an
                    // ID-only copy. A running set is paused instead.
                    if(otherSet.RunMode == RunMode.Scheduled)
                    {
                        ExecuteInController.Invoke(UIACommand.StopSchedule, otherSet.IDCopy());
                        Endisable();
                        Paused = true; // pretend it's paused so the old waiting processing will return  
                    }
                    else
                    {
                        DispatchPause(otherSet);
                    }

                    Paused = true;
                    otherSet = null;
                }
            }
            return otherSet;
        }

        #endregion

        protected void SaveOracleMajorVersion(Set aSet, string connprof)
        {
            //openConnectionStringConfiguration here, so do not need test result
            if(aSet != null && CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.IsConnectedAlready(connprof))
            {
                object pp = null;
                // The helper is disposed as soon as the privilege query returns; only the returned
                // object is used afterwards.
                using(TDBAccessHelper helper = new TDBAccessHelper(connprof))
                {
                    pp = helper.GetDatabasePrivilege(connprof);
                }

                if(pp != null)
                {
                    ConnectionPoolWrapper.ConnectionPrivilege cp = (ConnectionPoolWrapper.ConnectionPrivilege)pp;
                    // UIPersist is created when missing and then shared by reference with the copy
                    // sent below.
                    aSet.UIPersist = aSet.UIPersist ?? new UIPersist();
                    aSet.UIPersist.OracleMajorVersion = cp.PrivAllModules.Version;

                    // Sends an ID-only copy that carries just UIPersist to SaveUserData, so only
                    // the user data is saved.
                    Set s = aSet.IDCopy();
                    s.UIPersist = aSet.UIPersist;

                    ExecuteInController.Invoke(UIACommand.SaveUserData, s);
                }
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base class
            // finish.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
    #endregion
}
