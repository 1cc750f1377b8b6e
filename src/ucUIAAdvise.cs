/*
 * Runs the index-search page for one workload set: it shows the connection, goal, advanced
 * options, schedule and stop conditions, starts, pauses or schedules the search, and charts the
 * generations the controller sends back. LoadPageContent first loads the saved criteria
 * synchronously and fills the controls through Display, then asks the controller for generations
 * asynchronously. Replies and pushed updates arrive in ExecuteInUIFromUserControl, are merged
 * field by field into CurrentSet, and end in Endisable, which derives every button and editor
 * state from DecideState. The shared state is CurrentSet, FLatestGen and the three stop-condition
 * buffer fields. UserChanging stops change handlers from saving while controls are filled by code,
 * and saveCriteria mutes every Save method while defaults are applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.CollectUserStatistics;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.UIA
{
    public partial class ucUIAAdvise : UIAPageMidLvl
    {
        /// <summary>
        /// Whole-number improvement percentage for the percent stop condition. It is edited through
        /// the ucPercent popup, stored in StopCondition.PercentGoal, and divided by 100 before
        /// display, so 25 is shown as 0.25 through PercentString.
        /// </summary>
        private int percentGoal;
        /// <summary>
        /// Buffered "no further improvement" duration. The popup and DisplayStopCondition write it,
        /// and GrabInputStopCondition copies it into a new StopCondition on every save.
        /// </summary>
        private TimeSpan stagnantDura;
        /// <summary>
        /// Buffered total search duration, kept the same way as stagnantDura. Endisable hides and
        /// disables its check edit whenever the set has a schedule.
        /// </summary>
        private TimeSpan processDura;
        /// <summary>
        /// Generation with the largest SearchDuration seen for the current set. SetGen replaces it,
        /// Clear and the LoadGens request reset it to null, and btnResult is enabled only while it
        /// is non-null.
        /// </summary>
        private Gen FLatestGen;
        /// <summary>
        /// File name that SaveLayout, LoadLayout and ResetLayout all pass to SaveLoadLayout, so the
        /// dock layout is saved, loaded and deleted under one key.
        /// </summary>
        private const string Z_Layout_Dock = "UIAProcessDock.xml";

        /// <summary>
        /// Extra width for the check box glyph, added to the widest stop-condition text when
        /// ResetAdvancedControlWidth sizes the first column.
        /// </summary>
        private int Width_CheckBox = 20;
        /// <summary>
        /// While false, every Save method returns without sending anything. LoadPageContent clears
        /// it only around DefaultNewAdviseCriteria, so the goal change made there is not saved on
        /// its own before the combined goal and option save.
        /// </summary>
        private bool saveCriteria = true;
        /// <summary>
        /// Text handed to UIAString.StateMessage on each Endisable call when the status messages
        /// are built.
        /// </summary>
        private string Z_TryAgain = rcUIA.PressStartScheduleToTryAgainOrResetTheWorkloadInCriteriaPage;
        /// <summary>
        /// Pixels subtracted, along with the content padding, when the schedule control asks for
        /// its width.
        /// </summary>
        private int Z_FillControlSizeAjuest = 4;
        /// <summary>
        /// Single generation-list dialog reused for the page's lifetime. It is repopulated each
        /// time it opens and again in ReturnGens while it is showing.
        /// </summary>
        private frmGenList frmGenList = new frmGenList();
        /// <summary>
        /// Set to false while Clear and Display assign control values, so GoalEditValueChanged,
        /// chkRchEdt_CheckedChanged and Endisable skip their work during code-driven changes. Both
        /// methods set it back to true when they finish.
        /// </summary>
        private bool UserChanging = true;

        /// <summary>
        /// Wires the runtime handlers and resets the page. Everything after InitializeComponent is
        /// skipped in the designer, so the designer never subscribes to events or calls into
        /// controller-backed code.
        /// </summary>
        public ucUIAAdvise()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // Moves the search-time panel into the graph's top area and docks it to the left.
                // SetGraphDockAutoScroll later adds this panel's width to the scroll width.
                ucUIAAdviseProgressGraph1.AttachChartTopPanel(pnlProgressText);
                pnlProgressText.Dock = DockStyle.Left;
                ucUIAAdviseProgressGraph1.OnSaveUIData += new EventHandler(ucUIAAdviseProgressGraph1_OnSaveUIData);
                this.frmGenList.OnViewDetail += new frmGenList.ViewDetailHandler(frmGenList_OnViewDetail);
                popupCtrlStopCondition.EmptyEditClosed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(popupCtrl_EmptyEditClosed);
                ucWindowsSchedule1.OnGetWidth += new ucWindowsSchedule.GetWidthHandler(ucWindowsSchedule1_OnGetWidth);
                ucWindowsSchedule1.OnSetSchedule += new ucWindowsSchedule.SetScheduleHandler(ucWindowsSchedule1_OnSetSchedule);

                // Two parallel lists: the entry at index i in sqlTypes is the statement type whose
                // display text sits at index i in sqlTypeNames. The five calls fix the order
                // SELECT, INSERT, UPDATE, DELETE, MERGE.
                List<object> sqlTypes = new List<object>();
                List<string> sqlTypeNames = new List<string>();
                InitSQLCounter(sqlTypes, sqlTypeNames, TSQLStatementType.Select);
                InitSQLCounter(sqlTypes, sqlTypeNames, TSQLStatementType.Insert);
                InitSQLCounter(sqlTypes, sqlTypeNames, TSQLStatementType.Update);
                InitSQLCounter(sqlTypes, sqlTypeNames, TSQLStatementType.Delete);
                InitSQLCounter(sqlTypes, sqlTypeNames, TSQLStatementType.Merge);
                // Passes the two header templates the collect-info control uses for its workload
                // summary texts, each wrapped as RTF first.
                ucSQLCollectInfo1.Init(sqlTypes, sqlTypeNames, RTF.WrapInHeader(rcUIA._0InWorkload), RTF.WrapInHeader(rcUIA._0InWorkload1SQLCollected2SQLIgnored));
                ucSQLCollectInfo1.OpenLinkCriteria += new LinkClickedEventHandler(hypCollectCriteria_OpenLink);
                ucSQLCollectInfo1.OpenLinkSQL += new LinkClickedEventHandler(ucSQLCollectInfo1_OpenLinkSQL);

                // Clear resets every display control. Endisable runs next but does nothing until a
                // current set exists and the page is current, so at construction it only keeps the
                // call order used elsewhere.
                Clear();
                Endisable();
                InitHelp();
                // Subscribes for text-font changes, which arrive in UseCustomFont. Dispose in the
                // designer part unsubscribes, so the subscription lasts exactly as long as the
                // control.
                CustomFontUtil.Subscribe(CustomFontUserType.Text, this);
            }
        }

        /// <summary>
        /// Saves the graph's UI settings whenever the graph raises OnSaveUIData, and does nothing
        /// without a current set. It sends an IDCopy that carries the updated UIPersist through a
        /// synchronous SaveUserData invoke.
        /// </summary>
        private void ucUIAAdviseProgressGraph1_OnSaveUIData(object sender, EventArgs e)
        {
            if (CurrentSet != null)
            {
                // Creates UIPersist only when it is missing, so other values already held on it,
                // such as OracleMajorVersion, stay in place when the graph setting is replaced.
                CurrentSet.UIPersist = CurrentSet.UIPersist ?? new UIPersist();
                CurrentSet.UIPersist.ProgressGraphSetting = ucUIAAdviseProgressGraph1.GetUIData();
                Set aSet = CurrentSet.IDCopy();
                aSet.UIPersist = CurrentSet.UIPersist;
                ExecuteInController.Invoke(UIACommand.SaveUserData, aSet);
            }
        }

        /// <summary>
        /// Shows the generation list modally for the current set. Marking the event handled stops
        /// the hyperlink editor from trying to open its own text as a link.
        /// </summary>
        private void hypShowAllGen_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            this.frmGenList.Populate(CurrentSet);
            this.frmGenList.ShowDialog(this);
            e.Handled = true;
        }

        /// <summary>
        /// Applies the custom text font only to the connection and schema labels. Every other
        /// control keeps its designer font.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            lblConnection.Font = lblSchema.Font = font;
        }

        /// <summary>
        /// Appends one statement type and its display text to the parallel lists, keeping both
        /// lists the same length.
        /// </summary>
        private void InitSQLCounter(List<object> listEnum, List<string> listName, TSQLStatementType sqlType)
        {
            listEnum.Add(sqlType);
            listName.Add(TOracleCommonString.ToDisplayText(sqlType));
        }

        /// <summary>
        /// Acts only on Yes or No from the schedule editor; Cancel and every other result leave the
        /// set untouched. On Yes or No it copies the edited schedule, clears NoNext, saves
        /// synchronously and refreshes the enabled states.
        /// </summary>
        private void ucWindowsSchedule1_OnSetSchedule(DialogResult dr)
        {
            if (dr != DialogResult.Cancel && (dr == DialogResult.Yes || dr == DialogResult.No))
            {
                CurrentSet.Schedule = ucWindowsSchedule1.Schedule;
                // FWindowsLogin_onFrmWindowsLoginOkClick reports "no future occurrence" when
                // NoNext is set. Clearing it stops an earlier result from sticking to a newly
                // edited schedule.
                CurrentSet.Schedule.NoNext = false;
                SaveSchedule();
                Endisable();
            }
        }

        /// <summary>
        /// Width given to the schedule control: the first column's width minus the content panel's
        /// horizontal padding and the fixed adjustment. For example, a 300 px column with 10 px of
        /// padding gives 300 - 10 - 4 = 286.
        /// </summary>
        private int ucWindowsSchedule1_OnGetWidth()
        {
            return (int)tableLayoutPanelAdv.ColumnStyles[0].Width - pnlAdvContent.Padding.Horizontal - Z_FillControlSizeAjuest;
        }

        /// <summary>
        /// Points the help provider at the product help file and assigns the index-advise topic to
        /// this control.
        /// </summary>
        private void InitHelp()
        {
            hlpAdviseMidUI.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hlpAdviseMidUI, this, HelpTopics.IndexAdvise);
        }

        #region Controller Command Handling
        /// <summary>
        /// Only Advise does any work in Action; None falls straight through to Endisable.
        /// </summary>
        private enum Actions
        {
            None,
            Advise
        }

        private Gen GetLatestGen()
        {
            return FLatestGen;
        }

        /// <summary>
        /// Single entry point for messages from the controller and other pages. CommandReturn
        /// replies for start-type commands and LoadSet are routed on, ControllerAction pushes are
        /// merged only for the current set, and UIToUI requests come from sibling pages. aSet is
        /// null when aObject is not a Set, and the method always returns null.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            object rtn = null;
            Set aSet = aObject as Set;
            if (aAction is CommandReturn)
            {
                CommandReturn aResult = aAction as CommandReturn;
                switch (aResult.Command)
                {
                    // All five start-related commands share ReturnUIAMain. Replies to any command
                    // not listed here are ignored on this page.
                    case UIACommand.StartCollect:
                    case UIACommand.Resume:
                    case UIACommand.StartIndex:
                    case UIACommand.StartSchedule:
                    case UIACommand.SchedulerStartIndex:
                        ReturnUIAMain(aResult, aSet);
                        break;
                    case UIACommand.LoadSet:
                        ReturnLoadSet(aResult, aSet);
                        break;
                }
            }
            else if (aAction is ControllerAction)
            {
                switch ((ControllerAction)aAction)
                {
                    case ControllerAction.UpdateSetState:
                        if (IsCurrent(aSet))
                        {
                            SetState state = aSet.State;
                            // The statistics helpers read the static
                            // UIACustomUsageStatistics.CurrentSet, so it is assigned before each
                            // call. Statistics run before CurrentSet.State is overwritten below.
                            if (state == SetState.SCAllFilled)
                            {
                                UIACustomUsageStatistics.CurrentSet = CurrentSet;
                                Collect_UsageStatistics_Custom_OptimizeIndexes_SELECT_Statements_Percentage();
                            }
                            else if (state == SetState.TLAllFilled)
                            {
                                UIACustomUsageStatistics.CurrentSet = CurrentSet;
                                Collect_UsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload();
                            }
                            // The state is copied only after the statistics step, and then
                            // Endisable recomputes buttons and status text from the new state.
                            CurrentSet.State = aSet.State;
                            Endisable();
                        }
                        break;
                    case ControllerAction.UpdateSetRunMode:
                        if (IsCurrent(aSet))
                        {
                            CurrentSet.RunMode = aSet.RunMode;
                            DisplaySchedule();
                            Endisable();
                        }
                        break;
                    case ControllerAction.UpdateSQLCounters:
                        if (IsCurrent(aSet))
                        {
                            CurrentSet.SQLCounters = aSet.SQLCounters;
                            DisplaySQLWorkload();
                        }
                        break;
                    // The duration is always stored, but labels and graph are updated only while
                    // this page is showing. The graph gets the duration only once the genetic
                    // search has started, that is, once GAStarted is true.
                    case ControllerAction.UpdateSearchTime:
                        if (IsCurrent(aSet))
                        {
                            CurrentSet.SearchDuration = aSet.SearchDuration;
                            if (IsCurrentPage())
                            {
                                DisplaySearchTime();
                                if (CurrentSet.SearchDuration.GAStarted)
                                {
                                    ucUIAAdviseProgressGraph1.UpdateSearchDuration(CurrentSet.SearchDuration);
                                }
                            }
                        }
                        break;
                    case ControllerAction.UpdateErrorMessage:
                        if (IsCurrent(aSet))
                        {
                            CurrentSet.ErrorMessage = aSet.ErrorMessage;
                            Endisable();
                        }
                        break;
                }
            }
            else if (aAction is UIToUI)
            {
                switch ((UIToUI)aAction)
                {
                    case UIToUI.ViewGenDetailsFromGenDetail:
                        ViewGenDetailsFromGenDetail(GetLatestGen());
                        break;
                    case UIToUI.MarkViewedGen:
                        // The sender passes a Gen, which the graph marks as viewed.
                        ucUIAAdviseProgressGraph1.MarkViewedGen((Gen)aObject);
                        break;
                    case UIToUI.LoadGens:
                        // Requests generations only when there is a set, it holds no generations
                        // yet, and no load is already running for it. This keeps repeated LoadGens
                        // messages from queuing duplicate loads.
                        if (CurrentSet != null && !TCommon.HasElement(CurrentSet.Gens) && !ConcurrentHit(CurrentSet.ID, Processing.CheckLoadingGens))
                        {
                            // Resetting FLatestGen lets SetGen accept the first latest generation
                            // that comes back, whatever its SearchDuration.
                            FLatestGen = null;
                            Set loadSet = CurrentSet.IDCopy();
                            loadSet.Datatypes = new List<Datatype>();
                            loadSet.Datatypes.Add(Datatype.Gens);
                            // The LoadSet marker is added before the asynchronous dispatch.
                            // ReturnLoadSet removes it when the reply is an error, abort or
                            // partial success.
                            ConcurrentAdd(loadSet.ID, Processing.LoadSet);
                            ExecuteInController_Dispatcher(UIACommand.LoadSet, loadSet);
                        }
                        break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Start or Schedule. The request proceeds only if no other set is active and the
        /// connection check passes, then moves through three gates held in IsAccept: schedule
        /// credentials, virtual-index handling, and finally the dispatch. If any gate refuses, the
        /// Advise marker is removed. Endisable runs on every path, including when the first guard
        /// fails.
        /// </summary>
        private object Action(Actions action, Object arg)
        {
            Set aSet = null;
            if (action == Actions.Advise && CheckOtherActiveSet(CurrentSet.ID) == null && IsActionAllowedCheckConnection(CurrentSet.ID, Processing.Advise, CurrentSet.SourceConnectionProfile, CurrentSet.ConnectionProfile))
            {
                // IsAccept carries the result from one gate to the next; each later block runs
                // only if the earlier ones accepted.
                bool IsAccept = true;

                // The error should be shown while scheduling and not after start,
                // especially when the advise is off.
                if (IsAccept && UIAUtil.HasScheduleSetting(CurrentSet))
                {
                    // A scheduled run needs saved passwords for both the target and the source
                    // connection profiles. If the user declines to save them, IsAccept stays false
                    // and nothing starts.
                    IsAccept = false;
                    if (TConnectionManager.EnsureConnectionPasswordSaved(new string[] { CurrentSet.ConnectionProfile, CurrentSet.SourceConnectionProfile }
                                                        , rcUIA.Scheduling
                                                        , rcUIA.AConnectionWithSavedPasswordIsRequiredForScheduledRunsSavePasswordAndContinue))
                    {
                        // Called with empty credentials rather than from a login form. It returns
                        // true only when the controller sends back a schedule with no error
                        // message and NoNext not set. DisplaySchedule then shows whatever schedule
                        // was stored.
                        IsAccept = FWindowsLogin_onFrmWindowsLoginOkClick("", "");
                        DisplaySchedule();
                    }
                }
                if (IsAccept)
                {
                    #region Fast Run Checks to clear any Virtual Indexes and confirming it if needed.
                    // aSet is built here, after the schedule gate, and reused for the final
                    // dispatch. It is non-null whenever the StartSchedule or StartIndex dispatch
                    // below is reached.
                    aSet = CurrentSet.IDCopy();
                    aSet.ConnectionProfile = CurrentSet.ConnectionProfile;
                    aSet.ParsingSchema = CurrentSet.ParsingSchema;

                    this.Cursor = Cursors.WaitCursor;
                    // Virtual indexes are cleared synchronously with a wait cursor. The cursor is
                    // restored before HandleVirtualIndex, which may show a dialog.
                    ExecuteInController.Invoke(UIACommand.ClearVirtualIndex, aSet);

                    this.Cursor = Cursors.Default;
                    IsAccept = HandleVirtualIndex(CurrentSet);
                    #endregion
                }
                if (IsAccept)
                {
                    UIACustomUsageStatistics.CurrentSet = CurrentSet;
                    // Workload size and primary goal are recorded only for the states listed in
                    // IsTheSessionFirstTimeClickStart. The remaining statistics are sent on every
                    // accepted start.
                    if (IsTheSessionFirstTimeClickStart())
                    {
                        Collect_UsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size();
                        Collect_UsageStatistics_Custom_OptimizeIndexes_Primary_Goal();
                    }
                    Collect_UsageStatistics_Custom_OptimizeIndexes_Start_or_Schedule();
                    Collect_UsageStatistics_Custom_OptimizeIndexes_StopConditions();
                    Collect_UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength();
                    Collect_UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes();
                    Collect_UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_FunctionBasedIndexes();
                    Collect_UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_BitmapIndexes();

                    // Advise is marked before dispatch. ReturnUIAMain removes it again when a
                    // start command returns an error, abort or partial success, unless a collect
                    // check is running.
                    ConcurrentAdd(CurrentSet.ID, Processing.Advise);
                    SetState state = CurrentSet.State;
                    // Clearing the previous search time and error keeps the last run's values off
                    // the status line; ReturnUIAMain stores a new SearchTime when the reply
                    // carries one.
                    CurrentSet.SearchTime = null;
                    CurrentSet.ErrorMessage = null;

                    // The same copied set goes either to the scheduler or to an immediate index
                    // search, depending on whether schedule settings exist.
                    if (UIAUtil.HasScheduleSetting(CurrentSet))
                    {
                        ExecuteInController_Dispatcher(UIACommand.StartSchedule, aSet);
                    }
                    else
                    {
                        ExecuteInController_Dispatcher(UIACommand.StartIndex, aSet);
                    }
                }
                else
                {
                    ConcurrentRemove(CurrentSet.ID, Processing.Advise);
                }
            }
            Endisable();

            return null;
        }

        /// <summary>
        /// Returns true only for the five listed collect and table states, and false when there is
        /// no set or it is in any other state. Action uses this to decide whether to send the
        /// first-start statistics.
        /// </summary>
        private bool IsTheSessionFirstTimeClickStart()
        {
            bool rtn = false;
            if (CurrentSet != null)
            {
                switch (CurrentSet.State)
                {
                    //Start or Schedule CANNOT be clicked before "sc" is fully prepared.
                    //if "Schedule across sessions", and the Workload has been "sc" and "SC_COMPLETE_TIME" is NOT NULL (i.e."tl" Start for first time",
                    //then it's from the second session, the "Custom OptimizeIndexes" should NOT record.
                    case SetState.SCFillingSQL:
                    case SetState.SCAllFilled:
                    case SetState.SCNoSQLError:
                    case SetState.SCFilledAimedSQLError:
                    case SetState.TLPartialFillingError:
                        rtn = true;
                        break;
                }
            }
            return rtn;
        }

        /// <summary>
        /// The parameter hides the CurrentSet member, so every read here uses the argument. Returns
        /// false when the connection is not open. Returns true when FillIndexInfo reports nothing
        /// to show. Otherwise the result is whether the user closes the virtual-index dialog with
        /// OK.
        /// </summary>
        private bool HandleVirtualIndex(Set CurrentSet)
        {
            if (CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.IsConnected(CurrentSet.ConnectionProfile))
            {
                using (var frmViInvalid = new frmVirtualIndex(TBaseCommon.ProductModule.Tune_SQL_and_PL_SQL, CurrentSet.ConnectionProfile, rcUIA.VirtualIndexWarning))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The wait cursor covers only the index lookup. Both branches put the default
                    // cursor back before returning or showing the dialog.
                    if (frmViInvalid.FillIndexInfo(CurrentSet.ParsingSchema))
                    {
                        this.Cursor = Cursors.Default;
                        if (frmViInvalid.ShowDialog(this) == DialogResult.OK)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        return true;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a SetSchedule request synchronously with the given user name and encrypted
        /// password, and reports whether the search may start. An empty reply, a null schedule, a
        /// schedule error message or NoNext each give false. The last two also show an error box.
        /// </summary>
        private bool FWindowsLogin_onFrmWindowsLoginOkClick(string id, string pwd)
        {
            bool canStart = false;
            Set aSet = CurrentSet.IDCopy();
            aSet.ConnectionProfile = CurrentSet.ConnectionProfile;
            aSet.ParsingSchema = CurrentSet.ParsingSchema;
            aSet.ScheduleUsername = id;
            aSet.SchedulePassword = TConnectionManager.Encryption(id, pwd, true);
            List<Set> rtn = ExecuteInController.Invoke(UIACommand.SetSchedule, aSet) as List<Set>;
            if (TCommon.HasElement(rtn))
            {
                if (rtn[0].Schedule != null)
                {
                    if (String.IsNullOrEmpty(rtn[0].Schedule.ErrorMessage))
                    {
                        // The returned schedule is stored before NoNext is checked. The caller's
                        // DisplaySchedule therefore shows it even when the start is refused for
                        // having no future occurrence.
                        CurrentSet.Schedule = rtn[0].Schedule;
                        if (rtn[0].Schedule.NoNext == true)
                        {
                            ShowMessage.Error(rcUIA.NoMatchingFutureOccurrenceFoundForTheScheduleSettingAdjustStartTimeStartDateOrEndDateToTryAgain, MessageBoxButtons.OK);
                            canStart = false;
                        }
                        else
                        {
                            canStart = true;
                        }
                    }
                    else
                    {
                        ShowMessage.Error(rtn[0].Schedule.ErrorMessage, MessageBoxButtons.OK);
                        canStart = false;
                    }
                }
                else
                {
                    canStart = false;
                }
            }

            return canStart;
        }

        /// <summary>
        /// Runs one queued follow-up command per call: it peeks at the head of
        /// UIPersist.ChainCommand and dequeues it only when it is ResetCollect or ResetResult. Any
        /// other command stays at the head, and an empty or missing queue does nothing.
        /// </summary>
        private void HandleChainCommand()
        {
            if (CurrentSet != null && CurrentSet.UIPersist != null && CurrentSet.UIPersist.ChainCommand != null && CurrentSet.UIPersist.ChainCommand.Count > 0)
            {
                var cmd = CurrentSet.UIPersist.ChainCommand.Peek();
                if (cmd == UIACommand.ResetCollect)
                {
                    CurrentSet.UIPersist.ChainCommand.Dequeue();
                    ResetCollect(CurrentSet);
                }
                else if (cmd == UIACommand.ResetResult)
                {
                    CurrentSet.UIPersist.ChainCommand.Dequeue();
                    ResetResult(CurrentSet);
                }
            }
        }

        /// <summary>
        /// Handles replies to start-type commands. Failures release the processing markers and run
        /// any queued chain command. Success merges only the reply fields that hold a value: State
        /// not None, RunMode not None, non-null objects, and UpdatedPlanSQLID not DEFAULT_NUMBER.
        /// The page is refreshed only when one of the tracked fields changed.
        /// </summary>
        private void ReturnUIAMain(CommandReturn aResult, Set aSet)
        {
            ReturnType vType = aResult.Type;
            switch (vType)
            {
                case ReturnType.Error:
                case ReturnType.Aborted:
                case ReturnType.PartialSuccess:
                    {
                        if (aResult.Command == UIACommand.StartIndex || aResult.Command == UIACommand.StartSchedule || aResult.Command == UIACommand.SchedulerStartIndex)
                        {
                            // Pause and Advise markers are kept while a collect check runs for the
                            // set, so a failed start does not clear markers that a running collect
                            // still needs.
                            if (!ConcurrentHit(aSet.ID, Processing.CheckCollect))
                            {
                                ConcurrentRemove(aSet.ID, Processing.Pause);
                                ConcurrentRemove(aSet.ID, Processing.Advise);
                            }
                        }
                        // A queued ResetCollect or ResetResult runs only after a failed, aborted
                        // or partial start. The page is then re-enabled through
                        // CurrentPageEndisable.
                        HandleChainCommand();
                        CurrentPageEndisable();
                        break;
                    }
                case ReturnType.Success:
                    {
                        UIACommand vCommand = aResult.Command;
                        if (vCommand == UIACommand.Resume || vCommand == UIACommand.StartIndex || vCommand == UIACommand.StartSchedule)
                        {
                            // Pause and resume both route through here. A successful Resume,
                            // StartIndex or StartSchedule re-marks the set as advising;
                            // SchedulerStartIndex does not.
                            ConcurrentAdd(aSet.ID, Processing.Advise);
                        }
                        if (TCommon.HasElement(aSet.Gens))
                        {
                            // The description page is told about new generations before the
                            // IsCurrent check, so it hears of them even when another set is
                            // showing here.
                            BaseExecuteUIToUI(UIToUI.RefreshLatestGen, UIAControl.Desc, aSet.ID);
                        }

                        if (IsCurrent(aSet))
                        {
                            bool IsNeedRefresh = false;
                            if (aSet.State != SetState.None)
                            {
                                CurrentSet.State = aSet.State;
                                IsNeedRefresh = true;
                            }

                            if (aSet.SearchTime != null)
                            {
                                CurrentSet.SearchTime = aSet.SearchTime;
                                IsNeedRefresh = true;
                            }

                            // A new SearchDuration updates the labels and graph directly and does
                            // not set IsNeedRefresh.
                            if (aSet.SearchDuration != null)
                            {
                                CurrentSet.SearchDuration = aSet.SearchDuration;
                                if (IsCurrentPage())
                                {
                                    DisplaySearchTime();
                                    if (CurrentSet.SearchDuration.GAStarted)
                                    {
                                        ucUIAAdviseProgressGraph1.UpdateSearchDuration(CurrentSet.SearchDuration);
                                    }
                                }
                            }

                            if (aSet.RunMode != RunMode.None)
                            {
                                CurrentSet.RunMode = aSet.RunMode;
                                DisplaySchedule();
                                IsNeedRefresh = true;
                            }

                            // Generations are merged into CurrentSet first, then the same reply is
                            // forwarded to the description and set-list pages.
                            if (TCommon.HasElement(aSet.Gens))
                            {
                                ReturnGens(aSet.Gens);
                                BaseExecuteUIToUI(UIToUI.ReturnGens, UIAControl.Desc, aSet);
                                BaseExecuteUIToUI(UIToUI.ReturnGens, UIAControl.SetList, aSet);
                                IsNeedRefresh = true;
                            }

                            if (aSet.Schedule != null)
                            {
                                CurrentSet.Schedule = aSet.Schedule;
                                DisplaySchedule();
                                IsNeedRefresh = true;
                            }

                            if (aSet.Progress != null)
                            {
                                CurrentSet.Progress = aSet.Progress;
                                IsNeedRefresh = true;
                            }

                            // UpdatedPlanSQLID is copied when it is not DEFAULT_NUMBER, and, like
                            // SearchDuration, it does not trigger a refresh.
                            if (aSet.UpdatedPlanSQLID != TOracleCommon.DEFAULT_NUMBER)
                            {
                                CurrentSet.UpdatedPlanSQLID = aSet.UpdatedPlanSQLID;
                            }

                            if (IsNeedRefresh)
                            {
                                CurrentPageEndisable();
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the asynchronous generation load. Failures drop the LoadSet marker and refresh
        /// the page. Success acts only when the reply is for the current set and carries
        /// generations.
        /// </summary>
        private void ReturnLoadSet(CommandReturn aResult, Set aSet)
        {
            switch (aResult.Type)
            {
                case Quest.Tuning.Oracle.Common.ReturnType.Error:
                case Quest.Tuning.Oracle.Common.ReturnType.Aborted:
                case Quest.Tuning.Oracle.Common.ReturnType.PartialSuccess:
                    {
                        ConcurrentRemove(aSet.ID, Processing.LoadSet);
                        Endisable();
                        break;
                    }
                case Quest.Tuning.Oracle.Common.ReturnType.Success:
                    {
                        if (IsCurrent(aSet))
                        {
                            if (TCommon.HasElement(aSet.Gens))
                            {
                                ReturnGens(aSet.Gens);
                                BaseExecuteUIToUI(UIToUI.ReturnGens, UIAControl.Desc, aSet);
                                BaseExecuteUIToUI(UIToUI.ReturnGens, UIAControl.SetList, aSet);
                                Endisable();
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// A generation clicked in the graph opens its detail page; a non-Gen argument becomes null
        /// and is ignored by ViewGenDetails.
        /// </summary>
        private void ucUIAAdviseProgressGraph1_OnSelectGen(BaseGeneration gen)
        {
            ViewGenDetails(gen as Gen);
        }

        /// <summary>
        /// Merges returned generations into CurrentSet.Gens, creating the collection if needed,
        /// then updates the graph and latest result. It refreshes the list dialog only if it is
        /// open, tells the detail page about purged generations, and re-evaluates the tab states.
        /// </summary>
        public void ReturnGens(Gens gens)
        {
            CurrentSet.Gens = CurrentSet.Gens ?? new Gens();
            CurrentSet.Gens.Update(gens);
            SetGen(gens);
            if (UIAUtil.IsFormShowing(frmGenList))
            {
                frmGenList.Populate(CurrentSet);
            }

            if (gens.GetPurged() != null)
            {
                BaseExecuteUIToUI(UIToUI.GenDetailPurged, UIAControl.GenDetail, gens);
            }
            BaseExecuteUIToUI(UIToUI.EnDisable, UIAControl.Tab, null);
        }

        /// <summary>
        /// Feeds the graph, then replaces FLatestGen only when there is none yet or the incoming
        /// latest has a strictly larger SearchDuration. For example, a stored 00:10:00 is replaced
        /// by 00:12:00 but kept against another 00:10:00. The chosen generation also becomes
        /// CurrentSet.Best and is pushed to the detail page.
        /// </summary>
        private void SetGen(Gens gens)
        {
            ucUIAAdviseProgressGraph1.ReturnGen(gens);
            Gen aGen = gens.GetLatest();
            if (FLatestGen == null || FLatestGen.SearchDuration < aGen.SearchDuration)
            {
                FLatestGen = aGen;
                CurrentSet.Best = FLatestGen;
                BaseExecuteUIToUI(UIToUI.RefreshLatestGen, UIAControl.GenDetail, FLatestGen);
            }
            DisplayGen();
        }

        private void DisplayGen()
        {
            Gen myGen = GetLatestGen();

            // myGen and CurrentSet should be always in sync.
            if (CurrentSet != null && myGen != null)
            {
                // Found-at time, counters, graph summary and the result button caption all come
                // from the same latest generation.
                lblFoundAt.Text = DisplayFormat.ToDisplay(myGen.ResultTime);
                ucSQLAndIndexCounters1.Display(CurrentSet.SQLCounters, myGen);
                ucUIAAdviseProgressGraph1.UpdateSummary(myGen.Stat, myGen.Goal);
                btnResult.Text = rcUIA.ViewLatestResult;
            }
        }

        #region View
        /// <summary>
        /// Opens the detail page for a generation. Usage statistics are sent only the first time a
        /// generation is viewed, with the static statistics context set to this set and generation.
        /// The detail page receives the generation before navigation happens.
        /// </summary>
        private void ViewGenDetails(Gen aGen)
        {
            if (aGen != null)
            {
                if(!aGen.Reviewed)
                {
                    UIACustomUsageStatistics.CurrentSet = CurrentSet;
                    UIACustomUsageStatistics.CurrentGen = aGen;
                    Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result();

                    Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result();
                    Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result();
                    Collect_UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result();
                }
                BaseExecuteUIToUI(UIToUI.SetGenWithoutLoad, UIAControl.GenDetail, aGen);
                BaseExecuteUIToUI(UIToUI.RefreshLatestGen, UIAControl.GenDetail, FLatestGen);
                Navigate(UIAControl.GenDetail);
            }
        }

        /// <summary>
        /// Used when the detail page itself asks for the latest result. It sends SetGen, not
        /// SetGenWithoutLoad, and does not navigate, because that page is already showing.
        /// </summary>
        private void ViewGenDetailsFromGenDetail(Gen gen)
        {
            if (gen != null)
            {
                BaseExecuteUIToUI(UIToUI.SetGen, UIAControl.GenDetail, gen);
                BaseExecuteUIToUI(UIToUI.RefreshLatestGen, UIAControl.GenDetail, FLatestGen);
            }
        }

        #endregion View


        #region Event handling
        /// <summary>
        /// Takes the user to the collect page and marks the link handled so the editor does not
        /// open its text.
        /// </summary>
        private void hypSQL_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            Navigate(UIAControl.Collect);
            e.Handled = true;
        }

        /// <summary>
        /// The stop button: while a schedule is sleeping or still scheduling after an error, it
        /// stops the schedule synchronously and merges the reply with the same "has a value" rules
        /// as ReturnUIAMain. In every other state it dispatches a pause.
        /// </summary>
        private void btnPauseResume_Click(object sender, EventArgs e)
        {
            StateCase aState = DecideState(CurrentSet.State, CurrentSet.RunMode, UIAUtil.HasScheduleSetting(CurrentSet), CurrentSet.HasError());
            if (aState == StateCase.ScheduleSleeping || aState == StateCase.ErrorStillScheduling)
            {
                List<Set> rtn = ExecuteInController.Invoke(UIACommand.StopSchedule, CurrentSet.IDCopy()) as List<Set>;
                if (TCommon.HasElement(rtn))
                {
                    Set item = rtn[0];
                    if (item.State != SetState.None)
                    {
                        CurrentSet.State = item.State;
                    }
                    if (item.RunMode != RunMode.None)
                    {
                        CurrentSet.RunMode = item.RunMode;
                        DisplaySchedule();
                    }
                    if (item.SearchTime != null)
                    {
                        CurrentSet.SearchTime = item.SearchTime;
                    }
                }
                Endisable();
            }
            else
            {
                DispatchPause(CurrentSet);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The set argument is not read by Action, which works on CurrentSet directly.
            Action(Actions.Advise, CurrentSet);
        }

        /// <summary>
        /// True only for the five stopped or error states in which the criteria may be edited.
        /// False for the eight running, ending or reset states, for states not listed, and when
        /// there is no set. QueryPopUp and the option-change handler rely on it.
        /// </summary>
        private bool IsAdviseCriteriaModifiable()
        {
            if (CurrentSet != null)
            {
                StateCase aState = DecideState(CurrentSet.State, CurrentSet.RunMode, UIAUtil.HasScheduleSetting(CurrentSet), CurrentSet.HasError());

                switch (aState)
                {
                    case StateCase.StoppedCanStart:
                    case StateCase.StoppedCanSchedule:
                    case StateCase.EndBySchedule:
                    case StateCase.ErrorCanStart:
                    case StateCase.ErrorCantStart:
                        {
                            return true;
                        }
                    case StateCase.None:
                    case StateCase.AbortedMustReset:
                    case StateCase.BeginningOrEnding:
                    case StateCase.StartRunning:
                    case StateCase.ScheduleRunning:
                    case StateCase.ScheduleSleeping:
                    case StateCase.Ending:
                    case StateCase.ErrorStillScheduling:
                        {
                            return false;
                        }
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds enabled states, visibility and status texts from the state case that
        /// DecideState derives from state, run mode, schedule presence and error. It does nothing
        /// while code is filling controls, without a set, or when this page is not current.
        /// </summary>
        public override void Endisable()
        {
            if (UserChanging && CurrentSet != null && IsCurrentPage())
            {
                StateCase aState = DecideState(CurrentSet.State, CurrentSet.RunMode, UIAUtil.HasScheduleSetting(CurrentSet), CurrentSet.HasError());

                bool canStart = false;
                bool canPause = false;
                // Maps each state case to the start and pause flags. Stopped and error-can-start
                // cases allow start, running and scheduling cases allow pause, and the rest allow
                // neither.
                switch (aState)
                {
                    case StateCase.StoppedCanStart:
                    case StateCase.StoppedCanSchedule:
                    case StateCase.EndBySchedule:
                    case StateCase.ErrorCanStart:
                        {
                            canPause = false;
                            canStart = true;
                            break;
                        }
                    case StateCase.BeginningOrEnding:
                    case StateCase.StartRunning:
                    case StateCase.ScheduleRunning:
                    case StateCase.ScheduleSleeping:
                    case StateCase.ErrorStillScheduling:
                        {
                            canPause = true;
                            canStart = false;
                            break;
                        }
                    case StateCase.None:
                    case StateCase.AbortedMustReset:
                    case StateCase.Ending:
                    case StateCase.ErrorCantStart:
                        {
                            canPause = false;
                            canStart = false;
                            break;
                        }

                }

                // Review link text: "adjust" wording only while stopped in a collect state that
                // can still start.
                bool hasScheduleSet = UIAUtil.HasScheduleSetting(CurrentSet);

                // Display text
                hypViewSQL.Text = CurrentSet.RunMode == RunMode.Stopped && UIAState.IsCollectStageCanStartProcess(CurrentSet.State) ? rcUIA.ReviewAdjustWorkloadSQL : rcUIA.ReviewWorkloadSQL;

                // Handle end disable
                comboEdtGoal.Enabled = canStart && !TCommon.HasElement(CurrentSet.Gens) && (UIAState.IsCollectStageCanStartProcess(CurrentSet.State) || UIAState.IsCollectStageError(CurrentSet.State));
                // The goal can change only before any generation exists and while the collect
                // stage can start or is in error. Options and schedule follow canStart alone here.
                popEditAdvOption.Enabled = canStart;
                ucWindowsSchedule1.Enabled = canStart;

                bool oldValue;
                bool isDisplayStopCondition = false;
                // Each of the four assignments compares the enabled flag before and after.
                // Stop-condition texts are rebuilt only if one of them changed, because
                // DisplayStopCondition also resizes the advanced column.
                oldValue = ucWindowsSchedule1.Enabled;
                ucWindowsSchedule1.Enabled = canStart && IsAdviseCriteriaModifiable();
                if (ucWindowsSchedule1.Enabled != oldValue)
                {
                    isDisplayStopCondition = true;
                }
                oldValue = chkRchEdtPercent.Enabled;
                chkRchEdtPercent.Enabled = true;
                if (chkRchEdtPercent.Enabled != oldValue)
                {
                    isDisplayStopCondition = true;
                }
                oldValue = chkRchEdtStagnantDuration.Enabled;
                chkRchEdtStagnantDuration.Enabled = true;
                if (chkRchEdtStagnantDuration.Enabled != oldValue)
                {
                    isDisplayStopCondition = true;
                }
                oldValue = chkRchEdtTotalDuration.Enabled;
                // The total-duration condition is disabled and hidden while a schedule is set, and
                // its width then counts as 0 in ResetAdvancedControlWidth.
                chkRchEdtTotalDuration.Enabled = !hasScheduleSet;
                if (chkRchEdtTotalDuration.Enabled != oldValue)
                {
                    isDisplayStopCondition = true;
                }

                chkRchEdtTotalDuration.Visible = !hasScheduleSet;
                if (isDisplayStopCondition)
                {
                    DisplayStopCondition();
                }

                //Potential different size to be used for Long vs short status messages to left align.
                if (CurrentSet.HasError())
                {
                    // The error link looks clickable (blue, underlined, hand cursor) only when
                    // there is message text to show; otherwise it is plain black text.
                    hypError.Visible = true;
                    if (!String.IsNullOrEmpty(CurrentSet.ErrorMessage))
                    {
                        hypError.ForeColor = Color.Blue;
                        hypError.Font = SQLWorkloadDraw.FontUnderlined;
                        hypError.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        hypError.ForeColor = Color.Black;
                        hypError.Font = SQLWorkloadDraw.FontNormal;
                        hypError.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    hypError.Visible = false;
                }

                string aStatus, vSearchText, taskStatusMessage, errorLinkText;
                // Status label, search status, status-bar text and error link text all come from
                // one StateMessage call. Both labels are autosized because their text length
                // varies.
                UIAString.StateMessage(CurrentSet, aState, Z_TryAgain, out aStatus, out vSearchText, out taskStatusMessage, out errorLinkText);
                lblProcessStatus.Text = aStatus;
                hypError.Text = errorLinkText;
                TCommon.ManualAutosize(lblProcessStatus);
                TCommon.ManualAutosize(hypError);
                lblSearchProgressStatus.Text = vSearchText;
                SetStatusText(TStatusBarID.TaskStatus, CurrentSet, taskStatusMessage);
                RefreshCountText();

                btnStart.Text = hasScheduleSet ? rcUIA.Schedule : rcUIA.Start;
                btnStop.Enabled = canPause;
                // Start also needs used SQL when the collect stage is fully filled. For example,
                // SCAllFilled with UsedSQL 0 keeps Start disabled even when canStart is true; null
                // counters or any other state leave it to canStart.
                btnStart.Enabled = canStart && (CurrentSet.State != SetState.SCAllFilled || CurrentSet.SQLCounters == null || CurrentSet.SQLCounters.UsedSQL != 0);
                btnResult.Enabled = GetLatestGen() != null;
                hypShowAllGen.Visible = TCommon.HasElement(CurrentSet.Gens);

                ucUIAAdviseProgressGraph1.Endisable();
                RefreshProgressBar(CurrentSet);
            }
        }

        /// <summary>
        /// Loads and shows the page only when NeedLoad is set and a set is current, and always ends
        /// with the base call. It loads goal, options, stop condition and user data synchronously,
        /// applies defaults to a brand-new set, and either requests generations asynchronously or
        /// redraws the ones already held. Graph UI data is restored last.
        /// </summary>
        public override void LoadPageContent()
        {
            if (NeedLoad && CurrentSet != null)
            {
                Clear();

                // Load PersistObject's which does not come in actions such as RESSET and other subsequent actions.
                Set tSet = CurrentSet.IDCopy();
                tSet.Datatypes = new List<Datatype>() { Datatype.Goal, Datatype.AdvancedOption, Datatype.StopCondition, Datatype.UserData };
                List<Set> rtn = ExecuteInController.Invoke(UIACommand.LoadSet, tSet) as List<Set>;
                if (!TCommon.HasElement(rtn))
                {
                    // An empty first reply is logged and the load is retried exactly once. Only
                    // the second empty reply leads to the error box below.
                    Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.ErrorUI, "Failed LoadSet in ucUIAAdviseMidUI");
                    rtn = ExecuteInController.Invoke(UIACommand.LoadSet, tSet) as List<Set>;
                }

                if (TCommon.HasElement(rtn))
                {
                    foreach (Set rtnSet in rtn)
                    {
                        // Each reply field overwrites CurrentSet only when it holds a value: Goal
                        // not Unknown, non-null objects, and OracleMajorVersion not
                        // DEFAULT_NUMBER.
                        if (rtnSet.Goal != Quest.Tuning.SQLWorkload.Goal.Unknown)
                        {
                            CurrentSet.Goal = rtnSet.Goal;
                        }
                        if (rtnSet.AdvancedOption != null)
                        {
                            CurrentSet.AdvancedOption = rtnSet.AdvancedOption;
                        }
                        if (rtnSet.StopCondition != null)
                        {
                            CurrentSet.StopCondition = rtnSet.StopCondition;
                        }
                        if (rtnSet.UIPersist != null)
                        {
                            CurrentSet.UIPersist = CurrentSet.UIPersist ?? new UIPersist();
                            if (rtnSet.UIPersist.ProgressGraphSetting != null)
                            {
                                CurrentSet.UIPersist.ProgressGraphSetting = rtnSet.UIPersist.ProgressGraphSetting;
                            }
                            if (rtnSet.UIPersist.OracleMajorVersion != TOracleCommon.DEFAULT_NUMBER)
                            {
                                CurrentSet.UIPersist.OracleMajorVersion = rtnSet.UIPersist.OracleMajorVersion;
                            }
                        }
                    }
                }
                else
                {
                   Quest.Tuning.Common.DebugLog.TLogMessage.SendLog(Quest.Tuning.Common.Business.DebugLog.LogCategory.ErrorUI, "Failed LoadSet in ucUIAAdviseMidUI");
                   ShowMessage.Error(rcUIA.ErrorEncounteredWhileLoadingTheSQLWorkloadCloseAndReopenTheSQLWorkloadToLoadAnyMissingContentAgain, MessageBoxButtons.OK);
                }

                if (CurrentSet.Goal == Quest.Tuning.SQLWorkload.Goal.Unknown && CurrentSet.AdvancedOption == null)
                {    
                    // With saveCriteria off, the goal change made by the defaults is not saved on
                    // its own; SaveGoalAndAdvancedOption then stores goal and options in one
                    // request after Display.
                    saveCriteria = false;
                    DefaultNewAdviseCriteria();
                    saveCriteria = true;
                    Display();
                    SaveGoalAndAdvancedOption();
                }
                else
                {
                    // LoadSet for base values of display
                    Display();
                    // A known goal with no generations held triggers the asynchronous generation
                    // load. Otherwise the graph is cleared and redrawn from generations already in
                    // memory, if any.
                    if (CurrentSet.Goal != Quest.Tuning.SQLWorkload.Goal.Unknown && !TCommon.HasElement(CurrentSet.Gens))
                    {
                        Set aSet = CurrentSet.IDCopy();
                        aSet.Datatypes = new List<Datatype>();
                        aSet.Datatypes.Add(Datatype.Gens);
                        ConcurrentAdd(aSet.ID, Processing.LoadSet);
                        ExecuteInController_Dispatcher(UIACommand.LoadSet, aSet);
                    }
                    else
                    {
                        ucUIAAdviseProgressGraph1.Clear();
                        if (CurrentSet.Gens != null)
                        {
                            // The search duration reaches the graph before SetGen, and only once
                            // the genetic search has started.
                            if (CurrentSet.SearchDuration != null && CurrentSet.SearchDuration.GAStarted)
                            {
                                ucUIAAdviseProgressGraph1.UpdateSearchDuration(CurrentSet.SearchDuration);
                            }
                            SetGen(CurrentSet.Gens);
                            Endisable();
                        }
                    }
                }

                // Saved graph settings win; without them the graph picks its own zoom.
                if (CurrentSet.UIPersist != null && CurrentSet.UIPersist.ProgressGraphSetting != null)
                {
                    ucUIAAdviseProgressGraph1.SetUIData(CurrentSet.UIPersist.ProgressGraphSetting);
                }
                else
                {
                    ucUIAAdviseProgressGraph1.Rezoom();
                }
            }
            base.LoadPageContent();
        }

        /// <summary>
        /// To make "Advise Criteria" default with "UPDATE & INSERT & DELETE with WHERE"
        /// </summary>
        private void DefaultNewAdviseCriteria()
        {
            // Sets both the combo and the set to IncludeUpdates in one chained assignment.
            comboEdtGoal.EditValue = CurrentSet.Goal =Quest.Tuning.SQLWorkload.Goal.IncludeUpdates;

            // Nulled first and passed by reference, so the options control can replace the
            // reference with its own defaults.
            CurrentSet.AdvancedOption = null;
            ucAdvancedOption1.Set(ref CurrentSet.AdvancedOption);
        }
        
        /// <summary>
        /// Fills every criteria control from CurrentSet with UserChanging off, so none of the
        /// change handlers save while it runs. The schema label keeps its cleared text when the
        /// schema is empty. The goal list is rebuilt from the set's possible goals without Unknown,
        /// and the combo is set only for a known goal.
        /// </summary>
        private void Display()
        {
            UserChanging = false;
            if (CurrentSet != null)
            {
                this.SuspendLayout();
                string aConnectionText = CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.ReverseConnectionString(CurrentSet.ConnectionProfile);
                lblConnection.Text = aConnectionText;
                if (!string.IsNullOrEmpty(CurrentSet.ParsingSchema))
                {
                    lblSchema.Text = CurrentSet.ParsingSchema;
                }
                comboEdtGoal.Properties.Items.Clear();
                foreach (Quest.Tuning.SQLWorkload.Goal aGoal in SQLWorkloadUtil.GoalList(CurrentSet.PossibleGoals))
                {
                    if (aGoal != Quest.Tuning.SQLWorkload.Goal.Unknown)
                    {
                        comboEdtGoal.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(Quest.Tuning.SQLWorkload.SQLWorkloadString.ToDisplayText(aGoal), aGoal));
                    }
                }
                if (CurrentSet.Goal != Quest.Tuning.SQLWorkload.Goal.Unknown)
                {
                    comboEdtGoal.EditValue = CurrentSet.Goal;
                }
                // The graph keeps a delegate bound to this set's PossibleGoals, so a different set
                // needs another Display to rebind it.
                ucUIAAdviseProgressGraph1.CustomGoalList = new Func<IEnumerable<Quest.Tuning.SQLWorkload.Goal>>(CurrentSet.PossibleGoals);
                DisplayGoal();
                DisplayOptions();
                DisplaySchedule();

                DisplayStopCondition();

                DisplaySQLWorkload();
                DisplaySearchTime();

                this.ResumeLayout();
            }
            UserChanging = true;
        }

        private void DisplayGoal()
        {
            // A null combo value is treated as Unknown before it goes to the graph.
            Quest.Tuning.SQLWorkload.Goal aGoal = (Quest.Tuning.SQLWorkload.Goal)(comboEdtGoal.EditValue ?? Quest.Tuning.SQLWorkload.Goal.Unknown);
            ucUIAAdviseProgressGraph1.UpdatePrimaryGoal(aGoal);
            ucUIAAdviseProgressGraph1.UpdateConstantLine();
        }

        /// <summary>
        /// Copies stop-condition values into the buffer fields when the set has them; otherwise the
        /// buffers keep their current values. It then rewrites all three RTF texts with their link
        /// values and resizes the column. For example, percentGoal 25 renders PercentString(0.25),
        /// and a 90-minute duration renders through ToDisplayHMS.
        /// </summary>
        private void DisplayStopCondition()
        {
            if (CurrentSet != null && CurrentSet.StopCondition != null)
            {
                StopCondition aStopCondition = CurrentSet.StopCondition;
                chkRchEdtPercent.Checked = aStopCondition.EnablePercentGoal;
                percentGoal = aStopCondition.PercentGoal;
                chkRchEdtStagnantDuration.Checked = aStopCondition.EnableStagnantDuration;
                stagnantDura = aStopCondition.StagnantDuration;
                chkRchEdtTotalDuration.Checked = aStopCondition.EnableProcessDuration;
                processDura = aStopCondition.ProcessDuration;
            }

            chkRchEdtPercent.RtfFormatWithLink(RTF.WrapInHeader(rcUIA.When0ImprovementReached),
                                                    new RichEditLink(SQLWorkloadString.PercentString(percentGoal / 100d), ""));
            chkRchEdtStagnantDuration.RtfFormatWithLink(RTF.WrapInHeader(rcUIA.WhenNoFurtherImprovementFoundIn0),
                                                    new RichEditLink(DisplayFormat.ToDisplayHMS(stagnantDura), ""));
            chkRchEdtTotalDuration.RtfFormatWithLink(RTF.WrapInHeader(rcUIA.AfterSearchingFor0),
                                                    new RichEditLink(DisplayFormat.ToDisplayHMS(processDura), ""));

            ResetAdvancedControlWidth();
        }

        /// <summary>
        /// Sizes the first advanced column to fit the widest stop-condition text: stop panel left +
        /// check edit left + widest text + check glyph width + right margin. For example, 5 + 10 +
        /// 180 + 20 + 3 = 218. The schedule control is resized only when the width actually
        /// changes.
        /// </summary>
        private void ResetAdvancedControlWidth()
        {
            int oldWidth = (int)tableLayoutPanelAdv.ColumnStyles[0].Width;

            int widthChkRchEdtPercent = GetTextWidth(chkRchEdtPercent, chkRchEdtPercent.RichEdit.Text);
            int widthChkRchEdtStagnantDuration = GetTextWidth(chkRchEdtStagnantDuration, chkRchEdtStagnantDuration.RichEdit.Text);
            int widthChkRchEdtTotalDuration = chkRchEdtTotalDuration.Visible ? GetTextWidth(chkRchEdtTotalDuration, chkRchEdtTotalDuration.RichEdit.Text) : 0;
            int maxWidth = Math.Max(Math.Max(widthChkRchEdtPercent, widthChkRchEdtStagnantDuration), widthChkRchEdtTotalDuration);

            tableLayoutPanelAdv.ColumnStyles[0].Width = pnlStopCondition.Left + chkRchEdtPercent.Left + maxWidth + Width_CheckBox + pnlAdvContent.Margin.Right;
            if (oldWidth != (int)tableLayoutPanelAdv.ColumnStyles[0].Width)
            {
                ucWindowsSchedule1.ResetScheduleWidth();
            }
        }

        /// <summary>
        /// Measures text with the control's own appearance, wrapping at this control's width, and
        /// rounds the width up. For example, 117.2 becomes 118.
        /// </summary>
        private int GetTextWidth(DevExpress.XtraEditors.XtraUserControl uc, string text)
        {
            using (Graphics grfx = uc.CreateGraphics())
            {
                SizeF itemSizeTemp = uc.Appearance.CalcTextSize(grfx, text, this.Width);
                return (int)Math.Ceiling(itemSizeTemp.Width);
            }
        }

        private void DisplaySchedule()
        {
            // The schedule is shown as in effect only while the run mode is Scheduled.
            ucWindowsSchedule1.Schedule = CurrentSet.Schedule;
            ucWindowsSchedule1.IsSettingInEffect = CurrentSet.RunMode == RunMode.Scheduled;
            ucWindowsSchedule1.DisplaySchedule();
        }

        /// <summary>
        /// Builds one line per advanced option that has a value and joins them with new lines.
        /// DEFAULT_NUMBER means a count is unset and is skipped. The bitmap line for User splits
        /// 100 percent between OLTP and data warehouse, so DWDegreePercent 30 shows 70 and 30.
        /// </summary>
        private void DisplayOptions()
        {
            List<string> itemTexts = new List<string>();
            AdvancedOption aOption = CurrentSet.AdvancedOption;
            if (aOption != null)
            {
                if (aOption.MaxLenCompositeIndex != TOracleCommon.DEFAULT_NUMBER)
                {
                    itemTexts.Add(SQLWorkloadString.SimplePlural(String.Format(rcUIA.optionsTexts_Ncolumn, aOption.MaxLenCompositeIndex), String.Format(rcUIA.optionsTexts_Ncolumns, aOption.MaxLenCompositeIndex), aOption.MaxLenCompositeIndex));
                }
                if (aOption.MaxNumIndex != TOracleCommon.DEFAULT_NUMBER)
                {
                    itemTexts.Add(SQLWorkloadString.SimplePlural(String.Format(rcUIA.optionsTexts_Nindex, aOption.MaxNumIndex), String.Format(rcUIA.optionsTexts_Nindexes, aOption.MaxNumIndex), aOption.MaxNumIndex));
                }
                if (aOption.FunctionalIndex)
                {
                    itemTexts.Add(rcUIA.RecommendFunctionBasedIndexes);
                }
                switch (aOption.BitmapProbabilityType)
                {
                    case BitmapProbabilityType.Auto:
                        {
                            itemTexts.Add(rcUIA.SearchTimeDistributionBetweenBTreeAndBitmapIndexesAutoDetect);
                            break;
                        }
                    case BitmapProbabilityType.User:
                        {
                            itemTexts.Add(string.Format(rcUIA.SearchTimeDistributionBetweenBTreeAndBitmapIndexes0OLTP1DataWarehouse, (100 - aOption.DWDegreePercent), aOption.DWDegreePercent));
                            break;
                        }
                    case BitmapProbabilityType.NoBitmap:
                        {
                            itemTexts.Add(rcUIA.SearchTimeDistributionBetweenBTreeAndBitmapIndexesNoBitmap);
                            break;
                        }
                }
            }

            // No options, or options with nothing to list, leave the summary label empty.
            if (aOption != null && itemTexts.Count > 0)
            {
                lblAdvOptionsContent.Text = SQLWorkloadString.ConcatElement(itemTexts, Environment.NewLine);
            }
            else
            {
                lblAdvOptionsContent.Text = string.Empty;
            }
        }

        private void Clear()
        {
            // Resets the page to its empty state with UserChanging off, so clearing the combo and
            // check edits saves nothing. FLatestGen is dropped, and counters, search times and
            // graph return to their defaults.
            UserChanging = false;
            FLatestGen = null;
            lblConnection.Text = string.Empty;
            lblSchema.Text = string.Empty;
            ucWindowsSchedule1.Clear();
            lblProcessStatus.Text = string.Empty;
            TCommon.ManualAutosize(lblProcessStatus);
#pragma warning disable 612, 618
            comboEdtGoal.EditValue = null;
#pragma warning restore 612, 618
            ucAdvancedOption1.Clear();
            chkRchEdtPercent.Checked = chkRchEdtStagnantDuration.Checked = chkRchEdtTotalDuration.Checked = false;
            percentGoal = 0;
            processDura = new TimeSpan();
            stagnantDura = new TimeSpan();
            // The buffers were zeroed just above, but DisplayStopCondition still takes its values
            // from CurrentSet.StopCondition when one is present.
            DisplayStopCondition();

            DisplaySQLWorkload();
            ucSQLAndIndexCounters1.Clear();
            lblFoundAt.Text = rcUIA.NotAvailable;
            lblSearchTimeValue.Text = Quest.Tuning.Common.DisplayFormat.ToDisplayHMS(UIAXML.DEFAULT_TIMESPAN);
            lblSinceLastValue.Text = Quest.Tuning.Common.DisplayFormat.ToDisplayHMS(UIAXML.DEFAULT_TIMESPAN);
            lblSearchProgressStatus.Text = "";
            ucUIAAdviseProgressGraph1.Clear();
            UserChanging = true;
        }
        #endregion

        #region Criteria
        private void GrabInputGoal()
        {
            // Non-Goal values, null included, leave CurrentSet.Goal as it was.
            if (comboEdtGoal.EditValue is Quest.Tuning.SQLWorkload.Goal)
            {
                CurrentSet.Goal = (Quest.Tuning.SQLWorkload.Goal)comboEdtGoal.EditValue;
            }
        }

        private void GrabInputAdvancedOption()
        {
        }

        private void GrabInputSchedule()
        {
            // Any existing schedule is enabled before it is saved; a null schedule is left null.
            if (CurrentSet.Schedule != null)
            {
                CurrentSet.Schedule.Enable = true;
            }
        }

        private void GrabInputStopCondition()
        {
            // Each save builds a fresh StopCondition, always enabled, from the three check states
            // and the buffer fields.
            CurrentSet.StopCondition = new StopCondition();
            CurrentSet.StopCondition.Enable = true;
            CurrentSet.StopCondition.EnablePercentGoal = chkRchEdtPercent.Checked;
            CurrentSet.StopCondition.EnableStagnantDuration = chkRchEdtStagnantDuration.Checked;
            CurrentSet.StopCondition.EnableProcessDuration = chkRchEdtTotalDuration.Checked;

            CurrentSet.StopCondition.PercentGoal = percentGoal;
            CurrentSet.StopCondition.StagnantDuration = stagnantDura;
            CurrentSet.StopCondition.ProcessDuration = processDura;
        }
        #endregion

        #region Error
        /// <summary>
        /// Shows the error text in a popup just below the link. The no-table error gets its own
        /// title and longer message, and every other error is shown as it stands. With no message
        /// the RTF box is cleared and nothing pops up.
        /// </summary>
        private void hypError_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            if (!string.IsNullOrEmpty(CurrentSet.ErrorMessage))
            {
                string message = String.Empty;
                string title = String.Empty;
                if (CurrentSet.ErrorMessage == rcUIA.NoTableFound)
                {
                    title = rcUIA.NoTableSuitableForIndexing;
                    message = rcUIA.ThereIsNoTableFoundInYourSQLWorkloadSuitableForIndexingPleaseResetYourSQLWorkloadAndMakeSureToIncludeValidSQLInItBeforeSearchingForIndexesAgain;
                }
                else
                {
                    title = rcUIA.Error;
                    message = CurrentSet.ErrorMessage;
                }
                // Escape RTF strings prior to formatting.
                message = RTF.RTFEscape(message.Replace(rcUIA.ReplaceBackSp, rcUIA.ReplaceBack2Sp));
                
                rtfError.Rtf = DevExpressRichTextEdit.RtfFormat(RTF.Template_Popup_Error, title, message);
                // Takes the point below the link's bottom edge, converts it to screen coordinates
                // through the link's parent, then into footer coordinates for the popup.
                Point aPoint = hypError.Location;
                aPoint.Offset(0, hypError.Height);
                aPoint = hypError.Parent.PointToScreen(aPoint);
                aPoint = pnlFooter.PointToClient(aPoint);

                popupContainerError.Show(aPoint);
            }
            else
            {
                rtfError.Clear();
            }
            e.Handled = true;
        }
        #endregion

        #region Link Mouse hover event (similar to a hyperlink, but this one for lblSQL which does not support luz as it is off UI)
        /// <summary>
        /// Gives a non-hyperlink editor a hand cursor. It swaps only the default cursor, so a wait
        /// cursor set elsewhere is not replaced, and MouseLeave restores only a hand cursor.
        /// </summary>
        private void PretendLinkEdit_MouseMove(object sender, MouseEventArgs e)
        {
            if (Cursor.Current == Cursors.Default)
            {
                Cursor.Current = Cursors.Hand;
            }
        }
        private void PretendLinkEdit_MouseLeave(object sender, EventArgs e)
        {
            if (Cursor.Current == Cursors.Hand)
            {
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region SaveXXXX
        /// <summary>
        /// Each Save method sends an IDCopy whose Datatypes list names the only fields it carries.
        /// Advanced option, goal, and goal-with-options saves go through the asynchronous
        /// dispatcher; schedule and stop-condition saves use a synchronous invoke.
        /// </summary>
        protected void SaveAdvancedOption()
        {
            if (CurrentSet != null && saveCriteria)
            {
                GrabInputAdvancedOption();
                Set aSet = CurrentSet.IDCopy();
                aSet.Datatypes = new List<Datatype>();
                aSet.Datatypes.Add(Datatype.AdvancedOption);
                aSet.AdvancedOption = CurrentSet.AdvancedOption;
                ExecuteInController_Dispatcher(UIACommand.ModifyAdviseCriteria, aSet);
            }
        }

        protected void SaveSchedule()
        {
            if (CurrentSet != null && saveCriteria)
            {
                GrabInputSchedule();
                Set aSet = CurrentSet.IDCopy();
                aSet.Datatypes = new List<Datatype>();
                aSet.Datatypes.Add(Datatype.Schedule);
                aSet.Schedule = CurrentSet.Schedule;
                ExecuteInController.Invoke(UIACommand.ModifyAdviseCriteria, aSet);
            }
        }

        protected void SaveStopCondition()
        {
            if (CurrentSet != null && saveCriteria)
            {
                // A wait cursor covers the synchronous save and is restored afterwards.
                this.Cursor = Cursors.WaitCursor;
                GrabInputStopCondition();
                Set aSet = CurrentSet.IDCopy();
                aSet.Datatypes = new List<Datatype>();
                aSet.Datatypes.Add(Datatype.StopCondition);
                aSet.StopCondition = CurrentSet.StopCondition;
                ExecuteInController.Invoke(UIACommand.ModifyAdviseCriteria, aSet);
                this.Cursor = Cursors.Default;
            }
        }

        protected void SaveScheduleAndStopCondition()
        {
            if (CurrentSet != null && saveCriteria)
            {
                this.Cursor = Cursors.WaitCursor;
                GrabInputSchedule();
                GrabInputStopCondition();
                Set aSet = CurrentSet.IDCopy();
                aSet.Datatypes = new List<Datatype>();
                aSet.Datatypes.Add(Datatype.Schedule);
                aSet.Datatypes.Add(Datatype.StopCondition);
                aSet.Schedule = CurrentSet.Schedule;
                aSet.StopCondition = CurrentSet.StopCondition;
                ExecuteInController.Invoke(UIACommand.ModifyAdviseCriteria, aSet);
                this.Cursor = Cursors.Default;
            }
        }

        protected void SaveGoal()
        {
            if (CurrentSet != null && saveCriteria)
            {
                GrabInputGoal();
                Set aSet = CurrentSet.IDCopy();
                aSet.Datatypes = new List<Datatype>();
                aSet.Datatypes.Add(Datatype.Goal);
                aSet.Goal = CurrentSet.Goal;
                ExecuteInController_Dispatcher(UIACommand.ModifyAdviseCriteria, aSet);
            }
        }

        protected void SaveGoalAndAdvancedOption()
        {
            if (CurrentSet != null && saveCriteria)
            {
                GrabInputGoal();
                GrabInputAdvancedOption();
                Set aSet = CurrentSet.IDCopy();
                aSet.Goal = CurrentSet.Goal;
                aSet.AdvancedOption = CurrentSet.AdvancedOption;
                aSet.Datatypes = new List<Datatype>();
                aSet.Datatypes.Add(Datatype.Goal);
                aSet.Datatypes.Add(Datatype.AdvancedOption);
                ExecuteInController_Dispatcher(UIACommand.ModifyAdviseCriteria, aSet);
            }
        }

        #endregion SaveXXXX
        #endregion Controller Command Handling

        /// <summary>
        /// User goal changes are saved, pushed to the graph, and the page is re-enabled; changes
        /// made while filling controls are ignored.
        /// </summary>
        private void GoalEditValueChanged(object sender, EventArgs e)
        {
            if (UserChanging)
            {
                SaveGoal();
                DisplayGoal();
                Endisable();
            }
        }

        private void StopConditionEditValueChanged(object sender, EventArgs e)
        {
            if (UserChanging)
            {
                SaveStopCondition();
                DisplayStopCondition();
                Endisable();
            }
        }

        /// <summary>
        /// Shared by both labels' MouseLeave; it hides the tooltip their MouseMove handlers show.
        /// </summary>
        private void rchEdtSQL_MouseLeave(object sender, EventArgs e)
        {
            toolTipController1.HideHint();
        }

        #region SQL
        /// <summary>
        /// Shows the workload counters, the source link text only for a known collect source, and
        /// the source connection in parentheses. With no set, null counters and empty texts are
        /// passed.
        /// </summary>
        private void DisplaySQLWorkload()
        {
            Quest.Tuning.SQLWorkload.SQLCounters aCounter = CurrentSet != null ? CurrentSet.SQLCounters : null;
            ucSQLCollectInfo1.DisplaySQLWorkload(aCounter);
            ucSQLAndIndexCounters1.Display(aCounter);
            if (CurrentSet != null && CurrentSet.CollectCriteria != null && CurrentSet.CollectCriteria.Source != CollectSource.Unknown)
            {
                ucSQLCollectInfo1.SetLinkText(SQLWorkloadString.ToDisplayTextShort(CurrentSet.CollectCriteria.Source));
            }
            else
            {
                ucSQLCollectInfo1.SetLinkText(String.Empty);
            }
            if (CurrentSet != null && !string.IsNullOrEmpty(CurrentSet.SourceConnectionProfile))
            {
                ucSQLCollectInfo1.SetConnectionText(String.Format("({0})", CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.ReverseConnectionString(CurrentSet.SourceConnectionProfile)));
            }
            else
            {
                ucSQLCollectInfo1.SetConnectionText(String.Empty);
            }
        }
        #endregion SQL

        #region SearchTime

        /// <summary>
        /// Before the genetic search starts, only the initialization time is shown and the found-at
        /// and since-last labels are hidden. After it starts, cumulative and since-last times are
        /// shown. A missing SearchDuration leaves the labels as they are.
        /// </summary>
        private void DisplaySearchTime()
        {
            if (CurrentSet != null && CurrentSet.SearchDuration != null)
            {
                SearchDuration aSearchDura = CurrentSet.SearchDuration;
                if (aSearchDura.GAStarted)
                {
                    lblSearchTimeLabel.Text = rcUIA.CumulativeSearchTime;
                    lblSearchTimeValue.Text = DisplayFormat.ToDisplayHMS(aSearchDura.Total);
                    lblFoundAtLabel.Visible = lblFoundAt.Visible = lblSinceLastValue.Visible = lblSinceLastLabel.Visible = true;
                    lblSinceLastValue.Text = DisplayFormat.ToDisplayHMS(aSearchDura.SinceLastImprove);
                }
                else
                {
                    lblSearchTimeLabel.Text = rcUIA.InitializationTime;
                    lblSearchTimeValue.Text = DisplayFormat.ToDisplayHMS(aSearchDura.InitializeTime);
                    lblFoundAtLabel.Visible = lblFoundAt.Visible = lblSinceLastValue.Visible = lblSinceLastLabel.Visible = false;
                }
            }
        }
        #endregion

        private void ucSQLCollectInfo1_OpenLinkSQL(object sender, LinkClickedEventArgs e)
        {
            Navigate(UIAControl.Collect);
        }

        private void hypCollectCriteria_OpenLink(object sender, LinkClickedEventArgs e)
        {
            Navigate(UIAControl.CollectCriteria);
        }

        #region StopCondition

        /// <summary>
        /// Disposes the previous popup content, then sizes the popup to the new content plus a 3 px
        /// margin on each side, so 200×80 content gives 206×86. The content is kept in Tag for the
        /// close handler, and the popup opens at the mouse position relative to the stop-condition
        /// panel.
        /// </summary>
        protected void ShowStopConditionWithPopupContainer(Control containerContent)
        {
            int popupMargin = 3;
            TCommon.DisposeChildControls(popupCtrlStopCondition);
            popupCtrlStopCondition.Size = new Size(containerContent.Size.Width + (popupMargin * 2), containerContent.Size.Height + (popupMargin * 2));
            popupCtrlStopCondition.Padding = new Padding(popupMargin);
            containerContent.Dock = DockStyle.Fill;
            popupCtrlStopCondition.Controls.Add(containerContent);
            popupCtrlStopCondition.Tag = containerContent;
            popupCtrlStopCondition.Show(pnlStopCondition.PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// Duration editor starting now, filled with the buffered duration and set to fill the
        /// popup.
        /// </summary>
        private ucEndTimeOrDuration NewDurationControl(TimeSpan dura, bool showEndTime)
        {
            ucEndTimeOrDuration aContainer = new ucEndTimeOrDuration();
            aContainer.SetStart(DateTime.Now);
            aContainer.EndTimeVisible = showEndTime;
            aContainer.Duration = dura;
            aContainer.Dock = DockStyle.Fill;
            aContainer.BackColor = Color.Transparent;
            return aContainer;
        }

        private void chkRchEdtPercent_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            ucPercent aPercent = new ucPercent();
            aPercent.Caption = rcUIA.ImprovementPercentage;
            aPercent.Value = percentGoal;
            aPercent.Dock = DockStyle.Fill;
            // The content's Tag records which check edit opened it, and popupCtrl_EmptyEditClosed
            // uses it to pick the field to update.
            aPercent.Tag = chkRchEdtPercent;
            aPercent.BackColor = Color.Transparent;
            ShowStopConditionWithPopupContainer(aPercent);
        }

        private void chkRchEdtStagnantDuration_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            ucEndTimeOrDuration aContainer = NewDurationControl(stagnantDura, false);
            // The stagnant and total durations use the same editor settings, differing only in the
            // buffer they read and the Tag they carry.
            aContainer.CapWithInNextDay = false;
            aContainer.Tag = chkRchEdtStagnantDuration;
            ShowStopConditionWithPopupContainer(aContainer);
        }

        private void chkRchEdtTotalDuration_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            ucEndTimeOrDuration aContainer = NewDurationControl(processDura, false);
            aContainer.CapWithInNextDay = false;
            aContainer.Tag = chkRchEdtTotalDuration;
            ShowStopConditionWithPopupContainer(aContainer);
        }

        /// <summary>
        /// Runs when the stop-condition popup closes. The popup's Tag gives the content control,
        /// and that control's Tag gives the check edit it was opened for. The matching buffer field
        /// takes the edited value, then the stop condition is saved and redrawn.
        /// </summary>
        private void popupCtrl_EmptyEditClosed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            object tagTemp = null;
            ucEndTimeOrDuration aContainer = popupCtrlStopCondition.Tag as ucEndTimeOrDuration;
            if (aContainer != null)
            {
                tagTemp = aContainer.Tag;
                aContainer.Dispose();
            }

            ucPercent aPercent = popupCtrlStopCondition.Tag as ucPercent;
            if (aPercent != null)
            {
                tagTemp = aPercent.Tag;
                aPercent.Dispose();
            }

            if (tagTemp == chkRchEdtPercent)
            {
                percentGoal = aPercent.Value;
            }
            else if (tagTemp == chkRchEdtStagnantDuration)
            {
                stagnantDura = aContainer.Duration;
            }
            else if (tagTemp == chkRchEdtTotalDuration)
            {
                processDura = aContainer.Duration;
            }

            SaveStopCondition();
            DisplayStopCondition();
        }

        /// <summary>
        /// Check changes made by code are skipped; user changes save the stop condition and rebuild
        /// the texts.
        /// </summary>
        private void chkRchEdt_CheckedChanged(object sender, EventArgs e)
        {
            if (UserChanging)
            {
                SaveStopCondition();
                DisplayStopCondition();
            }
        }
        #endregion StopCondition

        private void btnResult_Click(object sender, EventArgs e)
        {
            // Opens the latest generation; nothing happens while there is none.
            ViewGenDetails(GetLatestGen());
        }

        #region Save/Load UI Layout
        public void SaveLayout()
        {
            // Writes the dock manager layout under Z_Layout_Dock.
            SaveLoadLayout.SaveDockManager(dockManager1, Z_Layout_Dock);
        }

        public void LoadLayout()
        {
            // After loading, minimum scroll sizes are DPI-scaled so docked panels scroll correctly
            // at larger scale factors.
            SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, Z_Layout_Dock);
            this.basePanel1.AutoScrollMinSize = DPI.Scale(this.basePanel1.AutoScrollMinSize, QAutoScaleFactor);

            SetGraphDockAutoScroll();//It will contain the logic of VS Layout
            this.toolWindow3.AutoScrollMinSize = DPI.Scale(this.toolWindow3.AutoScrollMinSize, QAutoScaleFactor);
        }
        private void SetGraphDockAutoScroll()
        {
            // Scroll width is chart and options width + search-time panel width + 10, for example
            // 500 + 200 + 10 = 710 before scaling; the current height is passed through DPI.Scale
            // with it.
            this.basePanel2.AutoScrollMinSize = DPI.Scale(new Size(ucUIAAdviseProgressGraph1.GetChartAndOptionWidth() + pnlProgressText.Width + 10, this.basePanel2.AutoScrollMinSize.Height), QAutoScaleFactor);
        }

        public static void ResetLayout()
        {
            // Static, so the saved layout can be deleted without an instance.
            SaveLoadLayout.DeleteLayout(Z_Layout_Dock);
        }
        #endregion Save/Load UI Layout



        private void popEditAdvOption_QueryPopUp(object sender, CancelEventArgs e)
        {
            // When editing is allowed, sizes the popup to the options control and loads the set's
            // options into it by reference. The popup is not cancelled in either case.
            if (IsAdviseCriteriaModifiable())
            {
                popEditAdvOption.Properties.PopupControl.Size = ucAdvancedOption1.Size;
                ucAdvancedOption1.Set(ref CurrentSet.AdvancedOption);
            }
        }

        private void ucAdvancedOption1_OnEditValueChanged(object sender, EventArgs e)
        {
            // Option edits are saved and summarized only while the criteria are modifiable.
            if (IsAdviseCriteriaModifiable())
            {
                SaveAdvancedOption();
                DisplayOptions();
            }
        }

        /// <summary>
        /// Text for the SQL count: the used-SQL count when it is non-zero, otherwise the number of
        /// collected SQL. For example, UsedSQL 0 with 12 collected statements gives the collected
        /// format with 12. With no set it formats 0.
        /// </summary>
        protected override string CountText()
        {
            int sqlCount = 0;
            if (CurrentSet != null)
            {
                if (CurrentSet.SQLCounters != null)
                {
                    sqlCount = CurrentSet.SQLCounters.UsedSQL;
                }
                if (sqlCount != 0)
                {
                    return String.Format(rcUIA.CountSQLInWorkload, sqlCount);
                }
                sqlCount = SQLWorkloadUtil.GetElementCount(CurrentSet.SQLs);
                return String.Format(rcUIA.CountSQLInCollected, sqlCount);
            }
            return String.Format(rcUIA.CountSQL, sqlCount);
        }

        private void frmGenList_OnViewDetail(Gen gen)
        {
            // The list dialog is closed before navigating to the detail page.
            frmGenList.Close();
            ViewGenDetails(gen);
        }

        private void toolWindow1_Click(object sender, EventArgs e)
        {

        }

        private void lblConnection_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the label's full text as a tooltip at the cursor on each mouse move.
            toolTipController1.ShowHint(lblConnection.Text, Control.MousePosition);
        }

        private void lblSchema_MouseMove(object sender, MouseEventArgs e)
        {
            toolTipController1.ShowHint(lblSchema.Text, Control.MousePosition);
        }


        #region Custom UsageStatistics

        private void Collect_UsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size()
        {
            // Every statistics helper reads its values from the static UIACustomUsageStatistics
            // context, which the callers fill first, and sends them under the OptimizeIndexes
            // feature with its own event name.
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_SQL_Workload_Size();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                "OptimizeIndexes"
                            , "Custom OptimizeIndexes SQL Workload Size"
                            , dictionary);
        }

        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Primary_Goal()
        {
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Primary_Goal();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                  "OptimizeIndexes"
                                , "Custom OptimizeIndexes Primary Goal"
                                , dictionary);
        }


        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Start_or_Schedule()
        {
            // Sent on every accepted start, scheduled or immediate.
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Start_or_Schedule();

            UserStatisticsCollector.Instance.SendFeatureEvent(
                                 "OptimizeIndexes"
                                , "Custom OptimizeIndexes Start or Schedule"
                                , dictionary);
        }

        private void Collect_UsageStatistics_Custom_OptimizeIndexes_StopConditions()
        {
            // Also sent on every accepted start, after the start-or-schedule event.
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_StopConditions();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                "OptimizeIndexes"
                            , "Custom OptimizeIndexes Stop Conditions"
                            , dictionary);
        }


        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength()
        {
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_ConcatIndexMaxLength();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                 "OptimizeIndexes"
                                , "Custom OptimizeIndexes Advanced Options ConcatIndexMaxLength"
                                , dictionary);
        }

        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes()
        {
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_MaxNumberOfIndexes();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                  "OptimizeIndexes"
                                , "Custom OptimizeIndexes Advanced Options MaxNumberOfIndexes"
                                , dictionary);
        }

        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_FunctionBasedIndexes()
        {
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_FunctionBasedIndexes();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                 "OptimizeIndexes"
                                , "Custom OptimizeIndexes Advanced Options FunctionBasedIndexes"
                                , dictionary);
        }


        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_BitmapIndexes()
        {
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Advanced_Options_BitmapIndexes();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                  "OptimizeIndexes"
                                , "Custom OptimizeIndexes Advanced Options BitmapIndexes"
                                , dictionary);
        }

        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload()
        {
            // Sent when the set reaches TLAllFilled, from the UpdateSetState handler.
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Number_of_Tables_in_Workload();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                "OptimizeIndexes"
                                , "Custom OptimizeIndexes Number of Tables in Workload"
                                , dictionary);
        }

        private void Collect_UsageStatistics_Custom_OptimizeIndexes_SELECT_Statements_Percentage()
        {
            // Sent when the set reaches SCAllFilled, from the UpdateSetState handler.
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_SELECT_Statements_Percentage();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                 "OptimizeIndexes"
                                , "Custom OptimizeIndexes SELECT Statements Percentage"
                                , dictionary);
        }


        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result()
        {
            // Sent only the first time an unreviewed generation is opened, with CurrentGen set to
            // that generation.
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Percentage_Improvement_of_Viewed_Result();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                 "OptimizeIndexes"
                                , "Custom OptimizeIndexes Percentage Improvement of Viewed Result"
                                , dictionary);
        }
        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result()
        {
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Affected_SQL_in_Viewed_Result();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                  "OptimizeIndexes"
                                , "Custom OptimizeIndexes Percentage of Affected SQL in Viewed Result"
                                , dictionary);
        }

        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result()
        {
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Percentage_of_Improved_SQL_in_Viewed_Result();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                  "OptimizeIndexes"
                                , "Custom OptimizeIndexes Percentage of Improved SQL in Viewed Result"
                                , dictionary);
        }

        private void Collect_UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result()
        {
            Dictionary<String, String> dictionary = UIACustomUsageStatistics.UsageStatistics_Custom_OptimizeIndexes_Indexes_Recommended_in_Viewed_Result();
            UserStatisticsCollector.Instance.SendFeatureEvent(
                                "OptimizeIndexes"
                                , "Custom OptimizeIndexes Indexes Recommended in Viewed Result"
                                , dictionary);
        }
        #endregion Custom UsageStatistics

        private void ucWindowsSchedule1_Enter(object sender, EventArgs e)
        {
             // A simple border marks the schedule panel while focus is inside it; Refresh, Update
             // and PerformLayout redraw it at once.
             ucWindowsSchedule1.pnlWindowSchedulePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            ucWindowsSchedule1.Refresh();
            ucWindowsSchedule1.Update();
            ucWindowsSchedule1.PerformLayout();
        }

        private void ucWindowsSchedule1_Leave(object sender, EventArgs e)
        {
            // Removes the focus border when focus leaves and redraws at once.
            ucWindowsSchedule1.pnlWindowSchedulePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            ucWindowsSchedule1.Refresh();
            ucWindowsSchedule1.Update();
            ucWindowsSchedule1.PerformLayout();
        }

        private void ucWindowsSchedule1_Load(object sender, EventArgs e)
        {

        }

        private void ucUIAAdvise_Load(object sender, EventArgs e)
        {
            // Gives the schedule control focus when the page loads, which also shows its focus
            // border.
            ucWindowsSchedule1.Select();

            //It is also needed, particularly after loading the layout saved with Advise tab closed.
            ucWindowsSchedule1.Refresh();
        }
        private void pnlProgressText_SizeChanged(object sender, EventArgs e)
        {
            // The search-time panel's width is part of the graph dock's scroll width, so every
            // size change recomputes it.
            SetGraphDockAutoScroll();
        }


        private void tableLayoutPanelAdv_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
