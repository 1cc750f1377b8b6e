/*
 * Drives a summary view of one generation's recommendations: a statistics chart, a timeslot chart,
 * a grid of recommended indexes and a grid of workload SQLs. LoadContent first merges timeslot and
 * user data from a direct controller call, then dispatches LoadGenSummary; the replies come back
 * through ExecuteInUIFromUserControl into LoadNavigateQASummary, which appends index or SQL
 * batches to CurrentGen and rebinds the grids. Focusing a row in one grid sets ChosenIndex or
 * ChosenSQL, and that field drives row colours, frozen rows and which grid counts as active in the
 * other grid. The timeslot chart's selection filters the SQL grid through
 * gridViewSQL_CustomRowFilter. Grid, dock and splitter layouts are saved per collect source, and
 * the splitter position is cached in static fields shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Scrolling;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.WorkloadAnalysis;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

using System.Diagnostics;
using DevExpress.XtraGrid.Views.Base;
using Quest.Tuning.MessageBox;
namespace Quest.Tuning.Oracle.UIA
{
    public partial class ucUIAGenDetailSummaryMidUI : UIAGenDetailMidLvl
    {
        #region initialization
        /// <summary>
        /// The plan and actual captions and the two highlight colours are set before
        /// InitializeComponent, and the captions must be in place before Endisable runs below,
        /// because Endisable writes them into hypPlanOrActual and the combo item. The remaining
        /// wiring, such as chart events, popup menus, the extra-column list, the set-change
        /// handler, help and grid fonts, is done only when DesignMode is false.
        /// </summary>
        public ucUIAGenDetailSummaryMidUI()
        {
            C_PLAN = rcUIA.PlanStatistics;
            C_ACTUAL = rcUIA.ProjectedActualStatistics;
            ColorActiveRow = Color.FromArgb(49, 106, 197);
            ColorInactiveRow = Color.FromArgb(122, 150, 223);
            InitializeComponent();
            if (!DesignMode)
            {
                InitTimeslottedChart();
                // With no set loaded yet, this call only updates the two links; both come out
                // disabled because CurrentGen is still null.
                Endisable();
                // Attaches each popup menu to its grid view, so a right-click in either grid
                // offers that grid's freeze and unfreeze pair.
                TCommonPopupActions.GridView.AttachMenu(barManager1, this.popupMenuIndex, this.gridViewIndex);
                TCommonPopupActions.GridView.AttachMenu(barManager1, this.popupMenuSQL, this.gridViewSQL);
                // The list must exist before the first SQL batch arrives, because
                // LoadNavigateQASummary reads FExtraColumns.Count to decide whether to build the
                // unbound columns.
                FExtraColumns = new List<GridColumn>();
                // The handler for this event saves the splitter position for the outgoing set and
                // drops the extra columns when no set follows.
                OnSetChanging += new CurrentSetChangeEventHandler(ucUIAGenDetailSummaryMidUI_OnSetChanging);
                
                InitHelp();
                CustomFontUtil.Subscribe(CustomFontUserType.GridFont, gridViewProjection);
                CustomFontUtil.Subscribe(CustomFontUserType.GridFont, gridViewSQL);
                CustomFontUtil.Subscribe(CustomFontUserType.GridFont, gridViewIndex);
            }
        }

        /// <summary>
        /// Besides being shown on the link, these captions are matched by substring in
        /// cmbPlanOrActual_EditValueChanged to decide which mode the user picked. C_PLAN is tested
        /// first, so it wins if both captions occur in the chosen text.
        /// </summary>
        private string C_PLAN;
        private string C_ACTUAL;

        /// <summary>
        /// Subscribes to selection changes on the timeslot chart and configures the chart's series
        /// limit and total display. It is called once from the constructor, before any data is
        /// pushed into the chart.
        /// </summary>
        private void InitTimeslottedChart()
        {
            this.ucCriteriaTimeChangeChart1.OnSelectionChanged
                 += new System.EventHandler(this.ucCriteriaTimeChangeChart1_OnSelectionChanged);
            this.ucCriteriaTimeChangeChart1.SetMaxNumOfSeries(4);
            this.ucCriteriaTimeChangeChart1.ToggleShowTotal(true);
        }

        /// <summary>
        /// A new timeslot selection changes which rows gridViewSQL_CustomRowFilter lets through.
        /// The data source is refreshed so the filter runs again, the SQL tool window title is
        /// recomputed because its wording depends on IsOnlySomeSelected, and the controls are
        /// re-enabled to match.
        /// </summary>
        private void ucCriteriaTimeChangeChart1_OnSelectionChanged(object sender, EventArgs e)
        {
            gridSQL.RefreshDataSource();
            UpdateDockName();
            Endisable();
        }

        /// <summary>
        /// Points the help provider at the help file, assigns the summary topic across the whole
        /// control, and then assigns the link's own topic. The link topic is set after the cascade
        /// over the control.
        /// </summary>
        private void InitHelp()
        {
            hlpUIAGenDetail.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopicCascade(hlpUIAGenDetail, this, HelpTopics.QOTUIAGenSummary);
            THelpFile.AssignHelpTopicCascade(hlpUIAGenDetail, this.hypSendToAIM, HelpTopics.QOTUIAViewindexdetail);
        }
        #endregion


        #region Public method
        /// <summary>
        /// Only stores the generation. Nothing is fetched or drawn until LoadContent is called.
        /// </summary>
        public void Set(Gen aGen)
        {
            CurrentGen = aGen;
        }

        /// <summary>
        /// Loads in two stages. A direct controller call returns set-level timeslot SQL IDs and UI
        /// settings, which are merged into CurrentSet. Then, unless the gen's details were purged,
        /// the grids are cleared and a LoadGenSummary request is dispatched, with the results
        /// handled later in ExecuteInUIFromUserControl. Charts are drawn at the end from whatever
        /// CurrentGen holds at that point.
        /// </summary>
        public void LoadContent()
        {
            if (CurrentGen != null)
            {
                // An ID-only copy of the set is sent, with Datatypes narrowing the request to
                // timeslot SQL references and user data.
                Set anySet = CurrentSet.IDCopy();
                anySet.Datatypes = new List<Datatype>() { Datatype.TimeslotRefSQL, Datatype.UserData };

                // This call returns its sets directly, unlike the dispatched LoadGenSummary below,
                // whose replies arrive through ExecuteInUIFromUserControl.
                List<Set> setCollection = ExecuteInController.Invoke(UIACommand.LoadSet, anySet) as List<Set>;
                if (setCollection != null)
                {
                    // Merges field by field, copying only non-null values. When several sets carry
                    // the same field, the last one in the collection wins.
                    foreach (Set s in setCollection)
                    {
                        if (s.TimeslotedSQLIDs != null)
                        {
                            CurrentSet.TimeslotedSQLIDs = s.TimeslotedSQLIDs;
                        }
                        if (s.UIPersist != null)
                        {
                            // Creates a UIPersist on demand so the two settings below have
                            // somewhere to go, without discarding one that is already present.
                            CurrentSet.UIPersist = (CurrentSet.UIPersist != null) ? CurrentSet.UIPersist : new UIPersist();
                            if (s.UIPersist.ProgressGraphSetting != null)
                            {
                                CurrentSet.UIPersist.ProgressGraphSetting = s.UIPersist.ProgressGraphSetting;
                            }
                            // A returned version equal to DEFAULT_NUMBER is not copied, so an
                            // unset value never overwrites a known version.
                            if (s.UIPersist.OracleMajorVersion != Oracle.Common.TOracleCommon.DEFAULT_NUMBER)
                            {
                                CurrentSet.UIPersist.OracleMajorVersion = s.UIPersist.OracleMajorVersion;
                            }
                        }
                    }
                }

                if (!CurrentGen.DetailsPurged)
                {
                    // Clear switches back to plan mode, unbinds both grids, empties the frozen
                    // rows and drops the chosen index and SQL, so old highlighting cannot point
                    // into the new gen's rows.
                    Clear();
                    Set aSet = CurrentSet.IDCopy();
                    aSet.Gens = new Gens();
                    aSet.Gens.Add(CurrentGen.IDCopy());
                    // Registers the pending load under the set ID. LoadNavigateQASummary removes
                    // it when the reply type is Return, Error, Cancel or NotExist.
                    this.ConcurrentAdd(aSet.ID, Processing.LoadGenSummary);
                    this.ExecuteInController_Dispatcher(UIACommand.LoadGenSummary, aSet);
                    // Binds the SQL grid to CurrentGen.SQLs right away, even if that list is still
                    // null. Later batches are appended to the same list and rebound by
                    // RefreshSQLs.
                    RefreshSQLs();
                }
                DisplayBothChart();
                gridIndex.Focus();
                Endisable();
            }
        }

        /// <summary>
        /// Draws both charts in one of two modes. In plan mode the statistics chart gets the gen's
        /// plan statistics, and the timeslot chart gets PlanStatAsProjection, which is built from
        /// CurrentGen.Stat on first use and cached on the gen. In projected mode the statistics
        /// chart gets the projection for the collect source, and the timeslot chart gets
        /// ProjectionStats. Nothing is drawn without a set, a gen and collect criteria.
        /// </summary>
        private void DisplayBothChart()
        {
            if (CurrentSet != null && CurrentGen != null && CurrentSet.CollectCriteria != null)
            {
                // Both charts share the set's list of possible goals, so their goal choices stay
                // in step.
                this.ucStatChart1.CustomGoalList = this.ucCriteriaTimeChangeChart1.CustomGoalList = CurrentSet.PossibleGoals;
                ShowHideProjectionSeries();
                this.ucStatChart1.SetGoal(CurrentGen.Goal);
                if (IsEstimatePlanAndActual())
                {
                    this.ucStatChart1.UpdateSummaryProjection(CurrentGen, CurrentSet.CollectCriteria.Source);
                    if (CurrentGen.ProjectionStats != null)
                    {
                        // KeepSelection gets the two lists in opposite order in the two branches.
                        // In each branch, the list about to be drawn is passed second.
                        ucWorkloadChartTimeslotProjection.KeepSelection(CurrentGen.PlanStatAsProjection, CurrentGen.ProjectionStats);
                        this.ucCriteriaTimeChangeChart1.PopulateTimeslotChangeChart(CurrentGen.Goal, CurrentGen.ProjectionStats,
                                                            CurrentSet.CollectCriteria.SnapIDs, CurrentSet.CollectCriteria.Date);
                    }
                }
                else
                {
                    this.ucStatChart1.UpdateSummaryPlanStat(CurrentGen);
                    if (CurrentGen.ProjectionStats != null)
                    {
                        if (CurrentGen.PlanStatAsProjection == null)
                        {
                            // The converted plan statistics are stored on the gen, so later
                            // switches between modes reuse them rather than converting again.
                            CurrentGen.PlanStatAsProjection = ucWorkloadChartTimeslotProjection.ToProjectionStats(CurrentGen.Stat, CurrentSet.PossibleGoals);
                        }
                        ucWorkloadChartTimeslotProjection.KeepSelection(CurrentGen.ProjectionStats, CurrentGen.PlanStatAsProjection);
                        this.ucCriteriaTimeChangeChart1.PopulateTimeslotChangeChart(CurrentGen.Goal, CurrentGen.PlanStatAsProjection,
                                                            CurrentSet.CollectCriteria.SnapIDs, CurrentSet.CollectCriteria.Date, true, true);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the full goal order and shows the first two goals that the set can use, hiding all
        /// others. For example, with a full order A, B, C, D and set goals B, C, D, it shows B and
        /// C and hides A and D. The third argument tells the chart whether a hidden goal is one the
        /// set can use: false for A, true for D.
        /// </summary>
        private void ShowHideProjectionSeries()
        {
            // orderedGoals is only used for membership tests. Which goals are shown depends on the
            // order of criteriaList, not on this list.
            List<Goal> orderedGoals = new List<Goal>(SQLWorkloadUtil.OrderedGoalList(CurrentSet.PossibleGoals));
            List<Goal> criteriaList = new List<Goal>(SQLWorkloadUtil.OrderedGoalList());
            List<Goal> showCriterias = new List<Goal>();
            List<Goal> hideCriterias = new List<Goal>();
            foreach (Goal g in criteriaList)
            {
                if (orderedGoals.Contains(g) && showCriterias.Count < 2)
                {
                    showCriterias.Add(g);
                }
                else
                {
                    hideCriterias.Add(g);
                }
            }
            //We want to show tick mark for in the  order of pairs. 
            foreach(Goal g in showCriterias)
            {
                this.ucCriteriaTimeChangeChart1.ShowSeries(g.ToCriteriaGraphData(), true);
            }
            foreach (Goal g in hideCriterias)
            {
                this.ucCriteriaTimeChangeChart1.ShowSeries(g.ToCriteriaGraphData(), false, orderedGoals.Contains(g));
            }
        }

        /// <summary>
        /// Projected figures are used only when the user picked them and the set's collect source
        /// is not Manual. A Manual set always draws plan statistics, whatever FShowProjected holds.
        /// Without a set or criteria the result is false.
        /// </summary>
        private bool IsEstimatePlanAndActual()
        {
            if (CurrentSet != null && CurrentSet.CollectCriteria != null)
            {
                return ((CurrentSet.CollectCriteria.Source != CollectSource.Manual) && FShowProjected);
            }
            return false;
        }

        /// <summary>
        /// Resets the view for a new load. The mode returns to plan, the timeslot chart is emptied,
        /// both grids are unbound and their frozen rows dropped, and both chosen items are cleared
        /// before the controls are re-enabled. Cleared chosen items make both grids inactive for
        /// row styling.
        /// </summary>
        public void Clear()
        {
            FShowProjected = false;
            ucCriteriaTimeChangeChart1.ClearChart();
            this.gridIndex.DataSource = null;
            this.gridSQL.DataSource = null;

            this.gridViewIndex.FixedRowsList.Clear();
            this.gridViewSQL.FixedRowsList.Clear();
            ChosenIndex = null; ChosenSQL = null;
            Endisable();
        }

        /// <summary>
        /// Returns the grid view whose control has keyboard focus, or null when neither grid does.
        /// Callers pass the result on to UpdateFocusToCurrentBreadcrumb.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView GetFocusedGrid()
        {
            if (gridViewIndex.GridControl.IsFocused)
            {
                return gridViewIndex;
            }
            else if (gridViewSQL.GridControl.IsFocused)
            {
                return gridViewSQL;
            }
            return null;
        }
        #endregion

        #region Private Method

        /// <summary>
        /// After CrossHighlight runs, at most one of these two fields is non-null, and it marks
        /// which grid is active. IsActiveGrid, the row-style handlers and the freeze-row lists all
        /// read them.
        /// </summary>
        private RecommendedIndex ChosenIndex;
        private WorkloadSQL ChosenSQL;
        /// <summary>
        /// False means plan statistics; true means projected or actual statistics. It is changed
        /// only by Clear and the plan/actual combo.
        /// </summary>
        private bool FShowProjected = false;


        /// <summary>
        /// Static, so the state is shared by all instances. The flag stops the saved splitter
        /// position from being applied again once it has taken effect. Both fields are reset on a
        /// set change and by ResetLayout.
        /// </summary>
        private static bool FIsSplitLayoutLoaded = false;
        /// <summary>
        /// A hidden splitter control used only to hold the splitter position read from the layout
        /// file. It is created and loaded once, and reused until reset.
        /// </summary>
        private static SplitContainerControl FSplitContainerFromLayout;

        /// <summary>
        /// Handles each reply to LoadGenSummary. A SuccessGet reply carries one batch, and the
        /// batch kind is inferred from its contents: indexes, SQLs, or neither, in which case only
        /// projection stats and review time are taken. Index and SQL batches are appended, so
        /// several SuccessGet replies build up the gen's lists. Terminal reply types end the
        /// pending marker and redraw.
        /// </summary>
        private void LoadNavigateQASummary(CommandReturn aCommandReturn, Set aSet)
        {
            switch (aCommandReturn.Type)
            {
                // A finished, failed, cancelled or missing load ends the LoadGenSummary marker. Any
                // SQLs already held are still converted for the collect source and redrawn.
                case ReturnType.Return:
                case ReturnType.Error:
                case ReturnType.Cancel:
                case ReturnType.NotExist:
                    this.ConcurrentRemove(aSet.ID, Processing.LoadGenSummary);
                    // Forwards the finished set to the workload report control.
                    this.BaseExecuteUIToUI(UIToUI.LoadingGenSummary, UIAControl.WorkloadReport, aSet);
                    if (CurrentSet != null && CurrentSet.SQLs != null)
                    {
                        // Converts the set-level SQL list for the collect source through a ref
                        // argument. This is CurrentSet.SQLs, not the gen's list that the grid is
                        // bound to.
                        TWorkloadGridCommon.FixWorkloadSQLsDataType(ref CurrentSet.SQLs, CurrentSet.CollectCriteria.Source);
                        gridSQL.RefreshDataSource();
                    }
                    Endisable();
                    break;

                case ReturnType.RevokeLoad:
                    // Enters the main-list loading state. The first SQL batch in the SuccessGet
                    // case ends it.
                    this.BeginLoadingMainList();
                    break;

                case ReturnType.SuccessGet:
                    // Replies for a set or gen that is no longer current are ignored, so a slow
                    // answer to an earlier selection cannot leak into the grids.
                    if (IsCurrent(aSet) && TCommon.HasElement(aSet.Gens) 
                        && IsCurrentGen(aSet.Gens[0]))
                    {
                        if (aSet.Gens[0].Indexes != null && TCommon.HasElement(aSet.Gens[0].Indexes))
                        {
                            CurrentGen.Indexes = (CurrentGen.Indexes != null) ? CurrentGen.Indexes : new RecommendedIndexes();
                            // Appends rather than replaces, so indexes from earlier batches are
                            // kept. The same batch is then forwarded to the index and SQL detail
                            // controls.
                            CurrentGen.Indexes.AddRange(aSet.Gens[0].Indexes);

                            this.BaseExecuteUIToUI(UIToUI.LoadingGenSummary, UIAControl.GenDetailIndex, aSet);
                            this.BaseExecuteUIToUI(UIToUI.LoadingGenSummary, UIAControl.GenDetailSQL, aSet);

                            RefreshIndexes();
                            // Restores the row that breadcrumb navigation had focused, now that
                            // the index rows it refers to exist.
                            RestoreFocusFromBreadcrumb(gridViewIndex);
                        }
                        else if (aSet.Gens[0].SQLs != null && aSet.Gens[0].SQLs.Count > 0 && TCommon.HasElement(aSet.Gens[0].SQLs))
                        {
                            if (this.IsLoadingMainList)
                            {
                                EndLoadingMainList();
                            }

                            CurrentGen.SQLs = (CurrentGen.SQLs != null) ? CurrentGen.SQLs : new WorkloadSQLs();
                            // Unbound columns are built once, from the first SQL of the first
                            // batch, while the gen holds no SQLs and none exist yet. The SQL grid
                            // layout is loaded straight after, so saved column positions can apply
                            // to the new columns, and ShowHideColumnFor12c can find them by field
                            // name.
                            if (!TCommon.HasElement(CurrentGen.SQLs) && FExtraColumns.Count == 0)
                            {
                                CreateAllExtraColumns(aSet.Gens[0].SQLs[0], CurrentSet.CollectCriteria.Source);
                                LoadMultiversionLayout();
                            }

                            // Appended after the column check above, because that check needs the
                            // gen's list to still be empty on the first batch.
                            CurrentGen.SQLs.AddRange(aSet.Gens[0].SQLs);

                            this.BaseExecuteUIToUI(UIToUI.LoadingGenSummary, UIAControl.GenDetailIndex, aSet);
                            this.BaseExecuteUIToUI(UIToUI.LoadingGenSummary, UIAControl.GenDetailSQL, aSet);

                            RefreshSQLs();
                            RestoreFocusFromBreadcrumb(gridViewSQL);
                        }
                        else
                        {
                            //Projection related
                            if (aSet.Gens[0].ProjectionStats != null)
                            {
                                // Projection stats replace any earlier ones instead of being
                                // merged.
                                CurrentGen.ProjectionStats = aSet.Gens[0].ProjectionStats;
                            }

                            // Updates the review time and tells the process control the gen was
                            // viewed, when the gen is not yet reviewed or the reply carries a
                            // later review time.
                            if (!CurrentGen.Reviewed || CurrentGen.LastReviewedTime < aSet.Gens[0].LastReviewedTime)
                            {
                                CurrentGen.LastReviewedTime = aSet.Gens[0].LastReviewedTime;
                                this.BaseExecuteUIToUI(UIToUI.MarkViewedGen, UIAControl.Process, CurrentGen);
                            }                            
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Rebinds the index grid only when the gen has an index list; otherwise the old binding
        /// stays. The frozen-row list is rebuilt before the refresh, because its row handles are
        /// positions in CurrentGen.Indexes. The tool window title then shows the new count.
        /// </summary>
        private void RefreshIndexes()
        {
            if (CurrentGen.Indexes != null)
            {
                this.gridIndex.DataSource = CurrentGen.Indexes;
            }
            RefreshIndexFreezeRowList();
            this.gridIndex.RefreshDataSource();
            UpdateDockName();
        }

        /// <summary>
        /// Unlike RefreshIndexes, this binds the gen's SQL list even when it is null, which empties
        /// the grid. The frozen rows and the title are then recomputed to match.
        /// </summary>
        private void RefreshSQLs()
        {
            if (CurrentGen != null)
            {
                this.gridSQL.DataSource = CurrentGen.SQLs;
            }
            RefreshSQLFreezeRowList();
            this.gridSQL.RefreshDataSource();
            UpdateDockName();
        }

        /// <summary>
        /// Reloads the SQL grid layout whenever a new set arrives, because the layout file depends
        /// on the set's collect source.
        /// </summary>
        protected override void CurrentSetChanged(CurrentSetChangeEventArgs aChangeInfo)
        {
            base.CurrentSetChanged(aChangeInfo);

            if (aChangeInfo.NewSet != null)
            {
                this.LoadMultiversionLayout();
            }
        }


        #region Handling ExCommands
        /// <summary>
        /// Entry point for controller replies and requests from other controls. A CommandReturn for
        /// LoadGenSummary is handled, and then the parent and this control are re-enabled. UIToUI
        /// requests return detail or list data built from CurrentGen. Any other action, or a
        /// request missing its set, returns null.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            object aReturnObject = null;
            Set aSet = aObject as Set;

            if (aAction is CommandReturn)
            {
                CommandReturn aCmdReturn = aAction as CommandReturn;
                if (aCmdReturn.Command == UIACommand.LoadGenSummary)
                {
                    if (aSet != null)
                    {
                        LoadNavigateQASummary(aCmdReturn, aSet);
                        // Runs after every LoadGenSummary reply, so the parent detail control and
                        // this view both reflect the new state, including terminal replies.
                        BaseExecuteUIToUI(UIToUI.EnDisable, UIAControl.GenDetail, null);
                        Endisable();


                    }
                }
            }
            else if (aAction is UIToUI)
            {
                switch ((UIToUI)aAction)
                {
                    case UIToUI.LoadGenIndexDetail:
                        if (aSet != null)
                        {
                            aReturnObject = HandleLoadGenIndexDetail(aSet);
                        }
                        break;

                    case UIToUI.LoadGenSQLDetail:
                        if (aSet != null)
                        {
                            aReturnObject = HandleLoadGenSQLDetail(aSet);
                        }
                        break;

                    case UIToUI.ClearExtraColumnWhenStartCollectSQL:
                        // Drops the runtime SQL columns, saving the SQL grid layout first, so a
                        // new collection can build columns that match its own statistics.
                        ClearAllExtraColumns();
                        break;

                    case UIToUI.LoadGenIndexList:
                        if (CurrentGen != null)
                        {
                            // Returns the gen's own list object, so a caller holding it also sees
                            // batches appended later.
                            aReturnObject = CurrentGen.Indexes;
                        }
                        else
                        {
                            aReturnObject = null;
                        }
                        break;

                    case UIToUI.LoadGenSQLList:
                        if (CurrentGen != null)
                        {
                            aReturnObject = CurrentGen.SQLs;
                        }
                        else
                        {
                            aReturnObject = null;
                        }
                        break;
                }
            }

            return aReturnObject;
        }

        /// <summary>
        /// Answers a detail request for one index. The reply is an ID copy of the requested gen,
        /// filled with the chosen index, the gen's SQLs whose IDs appear in that index's SQLIDs,
        /// and the other gen indexes on the same table. For example, if the index lists SQL IDs 3
        /// and 7 and the gen holds only SQL 3, the reply gets SQL 3 alone. When the request lacks
        /// an index or the gen has none, the bare copy is returned.
        /// </summary>
        private Gen HandleLoadGenIndexDetail(Set aSet)
        {
            //Only support one gen, one index at a time
            Gen reply = aSet.Gens[0].IDCopy();
            EnsureIndexes(CurrentGen);
            if (CurrentGen.Indexes != null && aSet.Gens != null && aSet.Gens.Count > 0
                && aSet.Gens[0].Indexes != null && aSet.Gens[0].Indexes.Count > 0)
            {
                // The index is looked up by the ID from the request, and the null check below
                // guards the rest of the work.
                RecommendedIndex chosenIndex = CurrentGen.Indexes[aSet.Gens[0].Indexes[0].ID];
                Gen fullGen = CurrentGen;
                reply.SQLs = new WorkloadSQLs();
                reply.Indexes = new RecommendedIndexes();
                reply.TableIndexes = new TableIndexes();

                if (chosenIndex != null)
                {
                    reply.Indexes.Add(chosenIndex);

                    // Copy the currentGen.SQLs which contains the chosenIndex.ID to newGen.SQLs
                    if (chosenIndex.SQLIDs != null && fullGen.SQLs != null)
                    {
                        foreach (string sqlId in chosenIndex.SQLIDs)
                        {
                            if (fullGen.SQLs.ContainsKey(sqlId))
                            {
                                reply.SQLs.Store(fullGen.SQLs[sqlId]);
                            }
                        }
                    }

                    reply.TableIndexes.Schema = chosenIndex.TableSchema;
                    reply.TableIndexes.Table = chosenIndex.TableName;
                    // Copy the currentGen.Indexes which refers to the same table of chosedIndex.ID to newGen.TableIndexes
                    if (fullGen.Indexes != null)
                    {
                        foreach (RecommendedIndex index in fullGen.Indexes)
                        {
                            // The ID test keeps the chosen index out of its own list of table
                            // siblings.
                            if (index.IsReferenceToSameTable(chosenIndex) && index.ID != chosenIndex.ID)
                            {
                                reply.TableIndexes.Store(index);
                            }
                        }
                    }
                }
            }

            return reply;
        }

        /// <summary>
        /// Answers a detail request for one SQL. The reply is an ID copy of the requested gen,
        /// holding the gen's indexes whose IDs appear in the chosen SQL's IndexIDs. IDs the gen
        /// does not hold are skipped. The reply has an empty index list when the SQL is unknown,
        /// and null is returned when the request has no gen or no SQL.
        /// </summary>
        private Gen HandleLoadGenSQLDetail(Set aSet)
        {
            if (aSet != null && aSet.Gens != null && aSet.Gens.Count > 0
                && aSet.Gens[0].SQLs != null && aSet.Gens[0].SQLs.Count > 0)
            {
                // Only support one gen, one sql at a time.
                Gen reply = aSet.Gens[0].IDCopy();
                string chosenSQLid = aSet.Gens[0].SQLs[0].ID;

                Gen fullGen = CurrentGen;
                WorkloadSQL chosenSQL = (fullGen != null && fullGen.SQLs != null) ? fullGen.SQLs[chosenSQLid] : null;

                reply.Indexes = new RecommendedIndexes();
                if (chosenSQL != null && TCommon.HasElement(fullGen.Indexes) && chosenSQL.IndexIDs != null && fullGen.Indexes != null)
                {
                    foreach (string indexid in chosenSQL.IndexIDs)
                    {
                        if (fullGen.Indexes.ContainsKey(indexid))
                        {
                            reply.Indexes.Store(fullGen.Indexes[indexid]);
                        }
                    }
                }

                return reply;
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Recomputes control state. The two links depend only on CurrentGen; everything else needs
        /// CurrentSet. The collect source decides the layout: AWR and PrivateActivity show both
        /// chart panels and the combo, while other sources show only the statistics panel. The
        /// plan/actual row is shown for AWR, PrivateActivity and SQLArea.
        /// </summary>
        public override void Endisable()
        {
            // Sending to impact analysis needs a loaded index list, because
            // hypSendToAnalyzeImpact_OpenLink iterates CurrentGen.Indexes.
            hypSendToAIM.Enabled = (CurrentGen != null && !CurrentGen.DetailsPurged && CurrentGen.Indexes != null);
            // The report link needs only a gen whose details were not purged.
            hypReport.Enabled = (CurrentGen != null && !CurrentGen.DetailsPurged);

            if (CurrentSet != null)
            {
                RefreshResultSummaryText();
                RefreshResultImprovementText();
                RefreshProgressBar(CurrentSet); 

                //Enable or disable projection
                this.ucCriteriaTimeChangeChart1.CanClickChart = (CurrentSet.TimeslotedSQLIDs != null);
                // The link names the current mode, and the single combo item offers the other one.
                // For example, in plan mode the link shows C_PLAN and the item is SwitchTo0
                // formatted with C_ACTUAL. Picking that item sets FShowProjected to true in
                // cmbPlanOrActual_EditValueChanged.
                hypPlanOrActual.Text = (FShowProjected) ? C_ACTUAL : C_PLAN;
                if (FShowProjected)
                {
                    cmbPlanOrActual.Properties.Items[0] = String.Format(rcUIA.SwitchTo0, C_PLAN);
                }
                else
                {
                    cmbPlanOrActual.Properties.Items[0] = String.Format(rcUIA.SwitchTo0, C_ACTUAL);
                }
                ucCriteriaTimeChangeChart1.Endisable();

                // With SQLArea or Manual, only Panel1 remains visible, so the timeslot chart is
                // hidden.
                switch (CurrentSet.CollectCriteria.Source)
                {
                    case CollectSource.AWR:
                    case CollectSource.PrivateActivity:
                        splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;
                        cmbPlanOrActual.Visible = true;                        
                        break;
                    default:
                        splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel1;
                        cmbPlanOrActual.Visible = false;                        
                        break;
                }

                switch (CurrentSet.CollectCriteria.Source)
                {
                    case CollectSource.AWR:
                    case CollectSource.PrivateActivity:
                    case CollectSource.SQLArea:
                        (panelControl6 as Control).Visible = true;
                        break;
                    default:
                        (panelControl6 as Control).Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Breadcrumb siblings come from the SQL list when the SQL grid is active, meaning
        /// ChosenSQL is set, and from the index list otherwise. Null is returned when there is no
        /// gen or the chosen list is missing.
        /// </summary>
        public override BreadCrumbItemCollection GetMainListForBreadCrumb()
        {
            if (CurrentGen != null)
            {
                if (IsActiveGrid(gridViewSQL))
                {
                    if (CurrentGen.SQLs != null)
                    {
                        return ToSiblings(CurrentGen.SQLs);
                    }
                }
                else
                {
                    if (CurrentGen.Indexes != null)
                    {
                        return ToSiblings(CurrentGen.Indexes);
                    }
                }
            }

            return null;
        }
        #endregion

        #region Event

        /// <summary>
        /// When no set follows, the runtime SQL columns are removed, with their layout saved first.
        /// When a set is being left, its splitter position is saved and the static cache is reset,
        /// so LoadSplitContainerLayout reads the file again for the next set.
        /// </summary>
        private void ucUIAGenDetailSummaryMidUI_OnSetChanging(object sender, CurrentSetChangeEventArgs e)
        {
            if (e.NewSet == null)
            {
                ClearAllExtraColumns();
            }
            if (e.OldSet != null)
            {
                FIsSplitLayoutLoaded = false;
                FSplitContainerFromLayout = null;
                SaveLoadLayout.SaveSplitContainerControl(this.splitContainerControl1, Z_Layout_SplitContainer);
            }
        }

        /// <summary>
        /// Applies the stored freeze-row preferences once the control loads. Both calls write the
        /// same values back to TParaUIA and set which menu button is shown.
        /// </summary>
        private void ucUIAGenDetailSummaryMidUI_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                FreezeSQLRow(TParaUIA.Instance.UIASummarySQLGridFreezeRows);
                FreezeIndexRow(TParaUIA.Instance.UIASummaryIndexGridFreezeRows);
            }
        }

        #region filtering
        /// <summary>
        /// Records the focused grid row in the current breadcrumb, then navigates to the workload
        /// report with a one-item breadcrumb trail. Handled is set so the editor does not run its
        /// own link action.
        /// </summary>
        private void hypDetails_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            UpdateFocusToCurrentBreadcrumb(GetFocusedGrid());
            BreadCrumbItemCollection aBreadCrumbItemCollection = new BreadCrumbItemCollection();
            aBreadCrumbItemCollection.Add(new BreadCrumbItem(rcUIA.Report, new BreadcrumbTag(UIAControl.WorkloadReport)));
            this.BreadcrumbNavigate(rcUIA.Report, new BreadcrumbTag(
                UIAControl.WorkloadReport, null), aBreadCrumbItemCollection);
            e.Handled = true;
        }

        /// <summary>
        /// Builds an index-impact workflow for every recommended index of the gen and dispatches
        /// it, but only if the connection check passes. The schema comes from the set's parsing
        /// schema, or from the profile's current schema when that is blank or whitespace. Endisable
        /// enables this link only when the index list exists.
        /// </summary>
        private void hypSendToAnalyzeImpact_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            string connectionProfile = CurrentSet.ConnectionProfile;
            if (CheckConnection(connectionProfile))
            {
                WFSIndexToIndexImpact wfsImpactIndex = new WFSIndexToIndexImpact();
                wfsImpactIndex.ConnectionProfile = connectionProfile;
                wfsImpactIndex.SetSchema = (!string.IsNullOrWhiteSpace(CurrentSet.ParsingSchema)) ?
                    CurrentSet.ParsingSchema :
                    TConnectionManager.GetCurrentSchema(connectionProfile);
                wfsImpactIndex.Indexes = new List<TIndexObject>();
                foreach (RecommendedIndex ri in CurrentGen.Indexes)
                {
                    wfsImpactIndex.Indexes.Add(ri.IndexObject);
                }

                this.ExecuteInController_Dispatcher(UIACommand.WorkflowToAnalyzeImpact, wfsImpactIndex);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Always cross-highlights the clicked index. It navigates to the index detail only when
        /// the column is the index name column, passing every gen index as breadcrumb siblings. A
        /// missing row, gen or index list stops it before any highlighting.
        /// </summary>
        private void NavigateToIndexDetail(int aRowHandle, GridColumn aColumn)
        {
            RecommendedIndex row = gridViewIndex.GetRow(aRowHandle) as RecommendedIndex;
            if (row == null || CurrentGen == null || CurrentGen.Indexes == null)
            {
                return;
            }

            CrossHighlight(row, null);

            if (IsNavigateColumn(aColumn))
            {
                UpdateFocusToCurrentBreadcrumb(GetFocusedGrid());
                BreadcrumbNavigate(row.Name,
                    new BreadcrumbTag(UIAControl.GenDetailIndex, row, BreadCrumbItemSourceType.Index), ToSiblings(CurrentGen.Indexes), true);
            }
        }

        /// <summary>
        /// Same pattern as NavigateToIndexDetail for the SQL grid. It cross-highlights the row, and
        /// only a click on the SQL name column navigates, with the gen's SQLs as siblings.
        /// </summary>
        private void NavigateToSQLDetail(int aRowHandle, GridColumn aColumn)
        {
            WorkloadSQL row = gridViewSQL.GetRow(aRowHandle) as WorkloadSQL;
            if (row == null)
                return;
            CrossHighlight(null, row);

            if (IsNavigateColumn(aColumn))
            {
                UpdateFocusToCurrentBreadcrumb(GetFocusedGrid());
                BreadcrumbNavigate(row.CollectedSQLName,
                    new BreadcrumbTag(UIAControl.GenDetailSQL, row,  BreadCrumbItemSourceType.SQL),
                    ToSiblings(CurrentGen.SQLs), true);
            }
        }

        /// <summary>
        /// Formats the reduction of the gen's goal statistic in the total stats as a percentage.
        /// Without a set, gen or stats the text stays empty.
        /// </summary>
        protected override string PrimaryGoalImprovementText()
        {
            string aText = string.Empty;
            if (CurrentSet != null && CurrentGen != null)
            {
                if (CurrentGen.Stat != null)
                {                   
                    aText = string.Format(rcUIA.PrimaryGoalSQLImprovement, CurrentGen.Stat.Total.GetReduceValue(CurrentGen.Goal).PercentString());
                }
            }
            return aText;
        }

        /// <summary>
        /// Stays empty until both the index and SQL lists exist, so after an index batch alone no
        /// summary is shown yet.
        /// </summary>
        protected override string ResultSummaryText()
        {
            string aText = string.Empty;
            if (CurrentSet != null && CurrentGen != null && CurrentGen.Indexes != null && CurrentGen.SQLs != null)
            {
                aText = String.Format(rcUIA.ResultSummary, CurrentGen.Indexes.Count, CurrentGen.SQLs.Count, CurrentGen.ResultTime.ToString());
            }
            return aText;
        }


        /// <summary>
        /// Only the two name columns act as links. They are drawn by DrawNavigateColumn, get the
        /// hand cursor, and trigger navigation on click, Space or the ViewDetail action.
        /// </summary>
        private bool IsNavigateColumn(GridColumn gc)
        {
            return (gc == grdColIndexName || gc == grdColSQLName);
        }

        /// <summary>
        /// True only when the left button is held during the focus change and the pointer is over a
        /// name column. The FocusedRowChanged handlers then skip that row and leave it to MouseUp,
        /// which cross-highlights through NavigateTo as well.
        /// </summary>
        private bool IsMouseClickOnNavigateColumnChangeFocusRow(GridView gv, FocusedRowChangedEventArgs e)
        {
            return ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
                    ? IsNavigateColumn(UIAUtil.HitInfo(gv, Control.MousePosition).Column) : false;
        }
        #endregion

        #region cross hight
        /// <summary>
        /// The active colour marks the focused row of the active grid. The inactive colour marks
        /// rows in the other grid that relate to the chosen item.
        /// </summary>
        private readonly Color ColorActiveRow;
        private readonly Color ColorInactiveRow;

        /// <summary>
        /// Makes the given index or SQL the chosen item and recolours both grids. Passing both
        /// throws; passing neither does nothing. The choice is applied only while the item's own
        /// grid has focus. Choosing an index clears that grid's frozen rows and freezes the related
        /// SQL rows, and choosing an SQL does the reverse. Both views are then refreshed, so the
        /// RowStyle handlers repaint.
        /// </summary>
        private void CrossHighlight(RecommendedIndex index, WorkloadSQL sql)
        {
            if (index != null && sql != null)
            {
                throw new Exception("CrossHighlight Function: either Chosen Index or Chosen SQL should be null");
            }
            else if ((index != null && gridViewIndex.GridControl.IsFocused)
                || (sql != null && gridViewSQL.GridControl.IsFocused))
            {
                ChosenIndex = index;
                ChosenSQL = sql;

                if (ChosenIndex != null)
                {
                    if (gridViewIndex.EnableFixedRows)
                    {
                        gridViewIndex.FixedRowsList.Clear();
                    }
                    RefreshSQLFreezeRowList();
                }
                else
                {
                    if (gridViewSQL.EnableFixedRows)
                    {
                        gridViewSQL.FixedRowsList.Clear();
                    }
                    RefreshIndexFreezeRowList();
                }

                gridViewIndex.RefreshData();
                gridViewSQL.RefreshData();
            }
        }

        /// <summary>
        /// In the grid that is not active, the focused-row indicator image is cleared by setting
        /// ImageIndex to -1, so only the active grid shows a focus marker.
        /// </summary>
        private void GridCustomDrawRowIndicator(GridView gv, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.RowHandle >= 0 && gv != null && gv.FocusedRowHandle == e.RowHandle && !IsActiveGrid(gv))
            {
                e.Info.ImageIndex = -1;
            }
        }

        /// <summary>
        /// Name columns on data rows are drawn as links. For other cells, the text turns to the
        /// highlight text colour when the row style gave a non-white background, and black
        /// otherwise, so text stays readable on the blue rows.
        /// </summary>
        private void GridCustomDrawCell(DevExpressGridView gv, RowCellCustomDrawEventArgs e, bool aShouldShowBlue)
        {
            if (e.RowHandle >= 0 && IsNavigateColumn(e.Column))
            {
                SQLWorkloadDraw.DrawNavigateColumn(gv, e);
            }
            else
            {
                if (e.Appearance.BackColor != Color.White)
                {
                    e.Appearance.ForeColor = SystemColors.HighlightText;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Black;
                }
            }
        }

        private void gridView_MouseMove(object sender, MouseEventArgs e)
        {            
            // Cursor updates are skipped over a column edge, so the resize cursor shown there is
            // left alone.
            GridControl gc = ((GridView)sender).GridControl;
            GridHitInfo hitInfo = UIAUtil.HitInfo(sender as GridView, Control.MousePosition);
            GridHitTest test = hitInfo.HitTest;
            if (test != GridHitTest.ColumnEdge)
            {
                GridColumn gridCol = hitInfo.Column;

                // show hand cursor for navigate columns only
                DecideCursor(gc, IsNavigateColumn(gridCol));
            }
        }

        /// <summary>
        /// Focus wins over relevance. The focused row of the active grid gets ColorActiveRow; a
        /// related row gets the given colour; any other row keeps the default background.
        /// </summary>
        private void GridCustomRowStyle(RowStyleEventArgs e, bool IsRelevant, Color color, bool aShowFocus)
        {
            if (aShowFocus)
            {
                e.Appearance.BackColor = ColorActiveRow;
            }
            else if (IsRelevant)
            {
                e.Appearance.BackColor = color;
            }
        }

        /// <summary>
        /// An index row counts as related when the chosen SQL's IndexIDs contain its ID. For
        /// example, if ChosenSQL.IndexIDs holds I2, row I2 gets ColorInactiveRow. The focused
        /// colour applies only while an index is chosen.
        /// </summary>
        private void gridViewIndex_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                RecommendedIndex theRealIndex = gridViewIndex.GetRow(e.RowHandle) as RecommendedIndex;
                GridCustomRowStyle(e,
                    (theRealIndex != null && ChosenSQL != null && ChosenSQL.IndexIDs != null
                    && ChosenSQL.IndexIDs.Contains(theRealIndex.ID))
                    ? true : false,
                    ColorInactiveRow,
                    (ChosenIndex != null && gridViewIndex.FocusedRowHandle == e.RowHandle) ? true : false);
            }
        }

        /// <summary>
        /// Mirror of gridViewIndex_RowStyle. An SQL row is related when the chosen index's SQLIDs
        /// contain its ID, and the focused colour applies only while an SQL is chosen.
        /// </summary>
        private void gridViewSQL_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                WorkloadSQL theRealSQL = gridViewSQL.GetRow(e.RowHandle) as WorkloadSQL;
                GridCustomRowStyle(e,
                    (theRealSQL != null && ChosenIndex != null && ChosenIndex.SQLIDs != null
                    && ChosenIndex.SQLIDs.Contains(theRealSQL.ID)) ? true : false,
                    ColorInactiveRow,
                    (ChosenSQL != null && gridViewSQL.FocusedRowHandle == e.RowHandle) ? true : false);
            }
        }

        /// <summary>
        /// Group and header rows, and rows that are not RecommendedIndex, are left to default
        /// drawing.
        /// </summary>
        private void gridViewIndex_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            RecommendedIndex row = gridViewIndex.GetRow(e.RowHandle) as RecommendedIndex;
            if (row == null)
                return;

            GridCustomDrawCell(gridViewIndex, e, (ChosenIndex == null));
            if (e.Column == grdColIndexRefNumSQL)
            {
                // Shows the SQL count with its share of all SQLs, in the form count (percent%).
                // The table column combines schema and name, so schema HR with table EMP shows as
                // HR.EMP.
                e.DisplayText = string.Format("{0} ({1}%)", row.NumSQL, row.NumOfTotalSQLPercent.ToDisplay());
            }
            else if (e.Column == grdColTableName)
            {
                e.DisplayText = string.Format("{0}.{1}", row.TableSchema, row.TableName);
            }
        }

        /// <summary>
        /// Estimated reduction columns with a double value are drawn as comparison bars, using the
        /// highlighted bar colour only on the focused row of the active grid. Unbound columns fed
        /// from ActualStatList show blank text for null or negative values, so a value of -1
        /// appears empty.
        /// </summary>
        private void gridViewSQL_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridCustomDrawCell(gridViewSQL, e, (ChosenSQL == null));
            if (e.Column == grdColEstimatedCost || e.Column == grdColEstimatedCPU || e.Column == grdColEstimatedElapsedTime || e.Column == grdColEstimatedIO)
            {
                bool aShowProgressBarColor = false;
                if (IsActiveGrid(gridViewSQL) && e.RowHandle == gridViewSQL.FocusedRowHandle)
                {
                    aShowProgressBarColor = true;
                }
                if (e.CellValue != null && e.CellValue is double)
                {
                    UIAUtil.ImplementSQLStatisticCompareBar(this.gridSQL, e, (double)e.CellValue, aShowProgressBarColor);
                }
            }
            if(e.Column.Tag != null && e.Column.Tag.ToString().Equals("ActualStatList"))
            {
                if (e.CellValue == null)
                {
                    e.DisplayText = string.Empty;
                }
                else if (DisplayFormat.ParseDouble(e.CellValue.ToString()) < 0)
                {
                    e.DisplayText = string.Empty;
                }
            }
        }

        private void gridViewIndex_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridCustomDrawRowIndicator(gridViewIndex, e);
        }

        private void gridViewSQL_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            GridCustomDrawRowIndicator(gridViewSQL, e);
        }
        #endregion

        /// <summary>
        /// Keyboard and programmatic focus moves cross-highlight the new index row. A left click on
        /// a name column is skipped here and handled by MouseUp.
        /// </summary>
        private void gridViewIndex_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle >= 0 && !IsMouseClickOnNavigateColumnChangeFocusRow(sender as GridView, e))
            {
                CrossHighlight(gridViewIndex.GetRow(e.FocusedRowHandle) as RecommendedIndex, null);
            }
        }

        private void gridViewSQL_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (e.FocusedRowHandle >= 0 && !IsMouseClickOnNavigateColumnChangeFocusRow(sender as GridView, e))
            {
                CrossHighlight(null, gridViewSQL.GetRow(e.FocusedRowHandle) as WorkloadSQL);
            }
        }

        /// <summary>
        /// On a left click inside a row, navigation uses the focused row handle together with the
        /// column under the pointer, so only a click on the name column opens the detail.
        /// </summary>
        private void gridViewIndex_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                GridHitInfo hi = UIAUtil.HitInfo(gridViewIndex, Control.MousePosition);
                if (hi.InRow)
                {
                    NavigateToIndexDetail(gridViewIndex.FocusedRowHandle, hi.Column);
                }
            }
        }

        private void gridViewSQL_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                GridHitInfo hi = UIAUtil.HitInfo(gridViewSQL, Control.MousePosition);
                if (hi.InRow)
                {
                    NavigateToSQLDetail(gridViewSQL.FocusedRowHandle, hi.Column);
                }
            }
        }

        /// <summary>
        /// Space with no modifiers on a name column of a data row behaves like a click on it,
        /// giving keyboard access to the detail view.
        /// </summary>
        private void gridViewIndex_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && e.Modifiers == Keys.None && IsNavigateColumn(gridViewIndex.FocusedColumn) && gridViewIndex.IsDataRow(gridViewIndex.FocusedRowHandle))
            {
                NavigateToIndexDetail(gridViewIndex.FocusedRowHandle, gridViewIndex.FocusedColumn);
            }
        }

        private void gridViewSQL_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && e.Modifiers == Keys.None && IsNavigateColumn(gridViewSQL.FocusedColumn) && gridViewSQL.IsDataRow(gridViewSQL.FocusedRowHandle))
            {
                NavigateToSQLDetail(gridViewSQL.FocusedRowHandle, gridViewSQL.FocusedColumn);
            }
        }

        /// <summary>
        /// Shows the index grid's freeze/unfreeze popup at the pointer position.
        /// </summary>
        private void gridViewIndex_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, this.popupMenuIndex, Control.MousePosition, false, false);
        }

        private void gridViewSQL_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, this.popupMenuSQL, Control.MousePosition, false, false);
        }

        #endregion

        #region Layout

        /// <summary>
        /// Each layout file is named once here. The SQL grid has a plain and a multiversion file
        /// for each collect source, and ResetLayout deletes every one of them.
        /// </summary>
        private const string Z_Layout_IndexGrid = "UIAResultSummaryIndexGrid.xml";
        private const string Z_Layout_SQLGrid_PA = "UIAResultSummarySQLGrid_PA_Layout.xml";
        private const string Z_Layout_SQLGrid_PA_Multiversion = "UIAResultSummarySQLGrid_PA_Multiversion.xml";
        private const string Z_Layout_SQLGrid_AWR = "UIAResultSummarySQLGrid_AWR_Layout.xml";
        private const string Z_Layout_SQLGrid_AWR_Multiversion = "UIAResultSummarySQLGrid_AWR_Multiversion.xml";
        private const string Z_Layout_SQLGrid_SQLArea = "UIAResultSummarySQLGrid_SQLArea_Layout.xml";
        private const string Z_Layout_SQLGrid_SQLArea_Multiversion = "UIAResultSummarySQLGrid_SQLArea_Multiversion.xml";
        private const string Z_Layout_SQLGrid_Manual = "UIAResultSummarySQLGrid_Manual_Layout.xml";
        private const string Z_Layout_SQLGrid_Manual_Multiversion = "UIAResultSummarySQLGrid_Manual_Multiversion.xml";
        private const string Z_Layout_Dock = "UIAResultSummaryDock.xml";
        private const string Z_Layout_SplitContainer = "UIASummaryChartSplitContainer.xml";

        /// <summary>
        /// Saves the index grid, the docking layout, the splitter, and then the SQL grid layout for
        /// the current set's collect source.
        /// </summary>
        public void SaveLayout()
        {
            Quest.Tuning.Common.SaveLoadLayout.SaveGridView(gridViewIndex, Z_Layout_IndexGrid);
            Quest.Tuning.Common.SaveLoadLayout.SaveDockManager(dockManager1, Z_Layout_Dock);
            
            Quest.Tuning.Common.SaveLoadLayout.SaveSplitContainerControl(splitContainerControl1, Z_Layout_SplitContainer);

            this.SaveMultiversionLayout();
        }

        /// <summary>
        /// Applies the saved docking and index grid layouts, then the splitter and the
        /// source-specific SQL grid layout. The tool window titles are recomputed after the layouts
        /// are applied.
        /// </summary>
        public void LoadLayout()
        {
            Quest.Tuning.Common.SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, Z_Layout_Dock);
            Quest.Tuning.Common.SaveLoadLayout.LoadGridView(TOracleCommon.rsLayoutsRM, gridViewIndex, Z_Layout_IndexGrid);

            LoadSplitContainerLayout();
            this.LoadMultiversionLayout();
            UpdateDockName();
        }

        /// <summary>
        /// Static, because it only deletes layout files and resets the shared splitter cache.
        /// Clearing the cache makes the next LoadSplitContainerLayout read the file again.
        /// </summary>
        public static void ResetLayout()
        {
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_IndexGrid);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_Dock);

            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_AWR);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_AWR_Multiversion);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_PA);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_PA_Multiversion);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_SQLArea);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_SQLArea_Multiversion);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_Manual);
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_Manual_Multiversion);
            
            Quest.Tuning.Common.SaveLoadLayout.DeleteLayout(Z_Layout_SplitContainer);            
            FIsSplitLayoutLoaded = false;
            FSplitContainerFromLayout = null;
        }

        /// <summary>
        /// Applies the saved splitter position at most once per cache reset. The file is read into
        /// the hidden control on first use. The position is applied only when the splitter is wider
        /// than it, and the loaded flag is set only once the positions match. For example, with a
        /// saved 500 and a current width of 300 nothing happens, and a later resize to 800 applies
        /// 500 and sets the flag.
        /// </summary>
        private void LoadSplitContainerLayout()
        {
            if (!FIsSplitLayoutLoaded && CurrentSet != null)
            {
                //Load position of splitter
                if (splitContainerControl1 != null)
                {
                    if (FSplitContainerFromLayout == null)
                    {
                        FSplitContainerFromLayout = new SplitContainerControl();
                        Quest.Tuning.Common.SaveLoadLayout.LoadSplitContainerControlLayout(
                            TOracleCommon.rsLayoutsRM, FSplitContainerFromLayout, Z_Layout_SplitContainer);
                    }

                    if (splitContainerControl1.Width > FSplitContainerFromLayout.SplitterPosition)
                    {
                        if (splitContainerControl1.SplitterPosition != FSplitContainerFromLayout.SplitterPosition)
                        {
                            splitContainerControl1.SplitterPosition = FSplitContainerFromLayout.SplitterPosition;
                        }
                    }
                    if (splitContainerControl1.SplitterPosition == FSplitContainerFromLayout.SplitterPosition)
                    {
                        FIsSplitLayoutLoaded = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each bounds change retries LoadSplitContainerLayout, because the saved position can be
        /// applied only after the control has grown wide enough.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            if (e.AffectedProperty == "Bounds")
            {
                LoadSplitContainerLayout();
            }
        }

        /// <summary>
        /// Saves the SQL grid under the plain and multiversion file names for the set's collect
        /// source. A source not listed here is not saved.
        /// </summary>
        public void SaveMultiversionLayout()
        {
            if (CurrentSet != null && CurrentSet.CollectCriteria != null)
            {
                switch (CurrentSet.CollectCriteria.Source)
                {
                    case CollectSource.AWR:
                        Quest.Tuning.Common.SaveLoadLayout.SaveGridViewAndMultiversionLayout(gridViewSQL,
                            Z_Layout_SQLGrid_AWR,  Z_Layout_SQLGrid_AWR_Multiversion);
                        break;
                    case CollectSource.PrivateActivity:
                        Quest.Tuning.Common.SaveLoadLayout.SaveGridViewAndMultiversionLayout(gridViewSQL,
                            Z_Layout_SQLGrid_PA, Z_Layout_SQLGrid_PA_Multiversion);
                        break;
                    case CollectSource.SQLArea:
                        Quest.Tuning.Common.SaveLoadLayout.SaveGridViewAndMultiversionLayout(gridViewSQL,
                            Z_Layout_SQLGrid_SQLArea, Z_Layout_SQLGrid_SQLArea_Multiversion);
                        break;
                    case CollectSource.Manual:
                        Quest.Tuning.Common.SaveLoadLayout.SaveGridViewAndMultiversionLayout(gridViewSQL,
                            Z_Layout_SQLGrid_Manual, Z_Layout_SQLGrid_Manual_Multiversion);
                        break;
                }

            }
        }

        /// <summary>
        /// Loads the SQL grid layout for the set's collect source, then adjusts the estimated
        /// elapsed-time column and the actual elapsed-time unbound column. The unbound field name
        /// depends on the source: ELAPSED_TIME for PrivateActivity and SQLArea, ELAPSED_TIME_DELTA
        /// for AWR. Before the extra columns are created, the lookup finds no such column.
        /// </summary>
        public void LoadMultiversionLayout()
        {
            if (CurrentSet != null && CurrentSet.CollectCriteria != null)
            {
                switch (CurrentSet.CollectCriteria.Source)
                {
                    case CollectSource.AWR:
                        Quest.Tuning.Common.SaveLoadLayout.LoadGridViewAndMultiversionLayout(
                            TOracleCommon.rsLayoutsRM,
                            gridViewSQL, Z_Layout_SQLGrid_AWR, Z_Layout_SQLGrid_AWR_Multiversion);
                        break;
                    case CollectSource.PrivateActivity:
                        Quest.Tuning.Common.SaveLoadLayout.LoadGridViewAndMultiversionLayout(
                            TOracleCommon.rsLayoutsRM,
                            gridViewSQL, Z_Layout_SQLGrid_PA, Z_Layout_SQLGrid_PA_Multiversion);
                        break;
                    case CollectSource.SQLArea:
                        Quest.Tuning.Common.SaveLoadLayout.LoadGridViewAndMultiversionLayout(
                            TOracleCommon.rsLayoutsRM,
                            gridViewSQL, Z_Layout_SQLGrid_SQLArea, Z_Layout_SQLGrid_SQLArea_Multiversion);
                        break;
                    case CollectSource.Manual:
                        Quest.Tuning.Common.SaveLoadLayout.LoadGridViewAndMultiversionLayout(
                            TOracleCommon.rsLayoutsRM,
                            gridViewSQL, Z_Layout_SQLGrid_Manual, Z_Layout_SQLGrid_Manual_Multiversion);
                        break;
                }
                // The position argument is one past the estimated CPU column's VisibleIndex; a CPU
                // column at 6 gives 7. The actual elapsed column below is given one past the
                // estimated elapsed column.
                UIAGenDetailMidLvl.ShowHideColumnFor12c(CurrentSet, grdColEstimatedElapsedTime, false, this.grdColEstimatedCPU.VisibleIndex + 1);
                switch (CurrentSet.CollectCriteria.Source)
                {
                    case CollectSource.PrivateActivity:
                    case CollectSource.SQLArea:
                        // This name is CreateExtraColumn's Unbound_ prefix, followed by the
                        // ActualStatList list tag and the statistic key.
                        GridColumn tCol1 = gridViewSQL.Columns.ColumnByFieldName("Unbound_ActualStatListELAPSED_TIME");
                        UIAGenDetailMidLvl.ShowHideColumnFor12c(CurrentSet, tCol1, true, this.grdColEstimatedElapsedTime.VisibleIndex + 1);
                        break;
                    case CollectSource.AWR:
                        GridColumn tCol2 = gridViewSQL.Columns.ColumnByFieldName("Unbound_ActualStatListELAPSED_TIME_DELTA");
                        UIAGenDetailMidLvl.ShowHideColumnFor12c(CurrentSet, tCol2, true, this.grdColEstimatedElapsedTime.VisibleIndex + 1);
                        break;
                }
            }
        }
        #endregion Layout

        #region GridControl

        /// <summary>
        /// Switches fixed rows on or off for the index grid, stores the choice in TParaUIA so it is
        /// restored on the next Load, and swaps the menu buttons.
        /// </summary>
        private void FreezeIndexRow(bool aFreeze)
        {
            gridViewIndex.EnableFixedRows = aFreeze;
            TParaUIA.Instance.UIASummaryIndexGridFreezeRows = aFreeze;
            this.RefreshFreezeIdxRowBtn();
        }

        /// <summary>
        /// Exactly one of the freeze and unfreeze buttons is visible, and it offers the opposite of
        /// the current state.
        /// </summary>
        private void RefreshFreezeIdxRowBtn()
        {
            if (gridViewIndex.EnableFixedRows)
            {
                btnIdxFreezeRow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnIdxUnfreezeRow.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                btnIdxFreezeRow.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnIdxUnfreezeRow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Counterpart of FreezeIndexRow for the SQL grid. It stores its own preference and swaps
        /// its own pair of buttons.
        /// </summary>
        private void FreezeSQLRow(bool aFreeze)
        {
            gridViewSQL.EnableFixedRows = aFreeze;
            TParaUIA.Instance.UIASummarySQLGridFreezeRows = aFreeze;
            this.RefreshFreezeSQLBtn();
        }

        private void RefreshFreezeSQLBtn()
        {
            if (gridViewSQL.EnableFixedRows)
            {
                btnSQLFreezeRow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                btnSQLUnfreezeRow.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            }
            else
            {
                btnSQLFreezeRow.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                btnSQLUnfreezeRow.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Rebuilds the index grid's frozen rows from the chosen SQL's IndexIDs. Each row handle is
        /// the position in CurrentGen.Indexes found by IndexOf on a probe object built from the ID
        /// alone. IDs that are not found (-1) are skipped. The list stays empty when freezing is
        /// off or no SQL is chosen.
        /// </summary>
        private void RefreshIndexFreezeRowList()
        {
            gridViewIndex.FixedRowsList.Clear();
            if (gridViewIndex.EnableFixedRows && ChosenSQL != null)
            {
                if (ChosenSQL.IndexIDs != null && CurrentGen != null && CurrentGen.Indexes != null && CurrentGen.Indexes.Count > 0)
                {
                    for (int i = 0; i < ChosenSQL.IndexIDs.Count; i++)
                    {
                        int rowHandle = CurrentGen.Indexes.IndexOf(new RecommendedIndex(ChosenSQL.IndexIDs[i]));
                        if (rowHandle >= 0)
                        {
                            gridViewIndex.FixedRowsList.Add(rowHandle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the SQL grid's frozen rows from the chosen index's SQLIDs, using the same
        /// IndexOf-on-a-probe lookup into CurrentGen.SQLs. Missing IDs are skipped.
        /// </summary>
        private void RefreshSQLFreezeRowList()
        {
            gridViewSQL.FixedRowsList.Clear();
            if (gridViewSQL.EnableFixedRows && ChosenIndex != null && ChosenIndex.SQLIDs != null
                && CurrentGen != null && CurrentGen.SQLs != null && CurrentGen.SQLs.Count > 0)
            {
                for (int i = 0; i < ChosenIndex.SQLIDs.Count; i++)
                {
                    int rowHandle = CurrentGen.SQLs.IndexOf(new WorkloadSQL(ChosenIndex.SQLIDs[i]));
                    if (rowHandle >= 0)
                    {
                        gridViewSQL.FixedRowsList.Add(rowHandle);
                    }
                }
            }
        }

        /// <summary>
        /// A grid is active when the chosen item came from it. Any view other than these two
        /// throws, so callers pass only the index or SQL view.
        /// </summary>
        private bool IsActiveGrid(DevExpress.XtraGrid.Views.Grid.GridView aView)
        {            
            if (aView == gridViewSQL)
            {
                return (ChosenSQL != null);
            }
            else if(aView == gridViewIndex)
            {
                return  (ChosenIndex != null);
            }
            else
            {
                throw new Exception("Unknown view at IsInactiveGrid function.");
            }            
        }
        /// <summary>
        /// Turns freezing on, rebuilds the frozen list from the current ChosenSQL, and refreshes so
        /// the frozen rows appear at once.
        /// </summary>
        private void btnIdxFreezeRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FreezeIndexRow(true);
            RefreshIndexFreezeRowList();
            gridViewIndex.RefreshData();
        }

        /// <summary>
        /// Turns freezing off and empties the frozen list.
        /// </summary>
        private void btnIdxUnfreezeRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FreezeIndexRow(false);
            gridViewIndex.FixedRowsList.Clear();
        }

        private void btnSQLFreezeRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FreezeSQLRow(true);
            RefreshSQLFreezeRowList();
            gridViewSQL.RefreshData();
        }

        private void btnSQLUnfreezeRow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FreezeSQLRow(false);
            gridViewSQL.FixedRowsList.Clear();
        }
        #endregion



        #region Unbound and Fixed Column
        /// <summary>
        /// Tracks the unbound SQL columns created at runtime from the first loaded SQL, so they can
        /// be removed and disposed together.
        /// </summary>
        private List<GridColumn> FExtraColumns;

        /// <summary>
        /// Does nothing when no extra columns exist. Afterwards the list is empty, which lets
        /// CreateAllExtraColumns build a fresh set for the next collection.
        /// </summary>
        private void ClearAllExtraColumns()
        {
            if (FExtraColumns != null && FExtraColumns.Count > 0)
            {
                SaveMultiversionLayout();//Need to save layout before the extra columns are removed
                foreach (GridColumn aGridColum in FExtraColumns)
                {
                    gridViewSQL.Columns.Remove(aGridColum);
                }
                //If GridControl has auto 'columns generation', we need to explicitly dispose the columns
                //to prevent re-adding them when the columns are disposed
                foreach (GridColumn aGridColum in FExtraColumns)
                {
                    aGridColum.Dispose();
                }
                FExtraColumns.Clear();
            }
        }

        /// <summary>
        /// Creates one unbound column per key in the given SQL's ActualStatList.Total, SQLInfoList
        /// and SQLKeyList, in that order. The column type comes from the per-source mapping. Only
        /// this one SQL is examined, so keys that appear only in later SQLs get no column. Nothing
        /// happens when columns already exist.
        /// </summary>
        private void CreateAllExtraColumns(WorkloadSQL aSQL, CollectSource aSource)
        {
            if (aSQL != null && FExtraColumns.Count == 0)
            {
                if (aSQL.ActualStatList != null)
                {
                    foreach (KeyValuePair<string, double> item in aSQL.ActualStatList.Total)
                    {
                        UnboundColumnType aColType = TWorkloadGridCommon.GetCorrespondingUnboundedType(
                                            TWorkloadGridCommon.SQLStatColumnName.Instance.GetColType(aSource, item.Key));
                        CreateExtraColumn("ActualStatList", item.Key, aColType, aSource);
                    }
                }
                if (aSQL.SQLInfoList != null)
                {
                    foreach (KeyValuePair<string, Object> item in aSQL.SQLInfoList)
                    {
                        UnboundColumnType aColType = TWorkloadGridCommon.GetCorrespondingUnboundedType(
                                            TWorkloadGridCommon.SQLStatColumnName.Instance.GetColType(aSource, item.Key));
                        CreateExtraColumn("SQLInfoList", item.Key, aColType, aSource);
                    }
                }
                if (aSQL.SQLKeyList != null)
                {
                    foreach (KeyValuePair<string, Object> item in aSQL.SQLKeyList)
                    {
                        UnboundColumnType aColType = TWorkloadGridCommon.GetCorrespondingUnboundedType(
                                            TWorkloadGridCommon.SQLStatColumnName.Instance.GetColType(aSource, item.Key));
                        CreateExtraColumn("SQLKeyList", item.Key, aColType, aSource);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one unbound column. FieldName is set equal to Name, so the grid fetches values
        /// through gridViewSQL_CustomUnboundColumnData. UnboundExpression keeps the raw key for
        /// that lookup, and Tag keeps the source list name. For example, list ActualStatList with
        /// key ELAPSED_TIME gives Unbound_ActualStatListELAPSED_TIME.
        /// </summary>
        private void CreateExtraColumn(String aSourceList, string aFieldName, UnboundColumnType aColType, CollectSource aSource)
        {
            GridColumn aGridCol = new GridColumn();
            //To make sure the name of the column is unique. Otherwise, save and load layout file will conflict
            aGridCol.Name = String.Format("Unbound_{0}{1}", aSourceList, aFieldName);
            aGridCol.FieldName = aGridCol.Name;
            aGridCol.Caption = TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(aSource, aFieldName);
            aGridCol.UnboundExpression = aFieldName;
            aGridCol.UnboundType = aColType;
            aGridCol.Tag = aSourceList;
            TWorkloadGridCommon.SetColumnDisplayStringAccordingToUnboundedType(aColType, ref aGridCol);
            gridViewSQL.Columns.Add(aGridCol);
            FExtraColumns.Add(aGridCol);
        }
        #endregion Unbound and Fixed Column

        #region dock panel
        /// <summary>
        /// Writes the index count into the index window title. The SQL window title uses one of two
        /// wordings depending on whether only part of the timeslot chart is selected, with the
        /// count of all gen SQLs rather than the filtered rows. A generic title is used when there
        /// are no SQLs. Nothing changes without a gen.
        /// </summary>
        private void UpdateDockName()
        {
            if (CurrentGen != null)
            {
                tlwIndex.Text = String.Format(rcUIA.lblRecommenedIndexes, SQLWorkloadUtil.GetElementCount(CurrentGen.Indexes));
                if (CurrentGen.SQLs != null && TCommon.HasElement(CurrentGen.SQLs))
                {
                    tlwSQL.Text = (ucCriteriaTimeChangeChart1.IsOnlySomeSelected()) ?
                        String.Format(rcUIA.EstimatedResourceReductionFor0ImpactedSQL2, SQLWorkloadUtil.GetElementCount(CurrentGen.SQLs)) :
                        String.Format(rcUIA.EstimatedResourceReductionFor0ImpactedSQL1, SQLWorkloadUtil.GetElementCount(CurrentGen.SQLs));
                }
                else
                {
                    tlwSQL.Text = rcUIA.EstimatedResourceReduction;
                }
            }
        }
        #endregion dock panel

        #region NavigatedQA

        /// <summary>
        /// The ViewDetail action on a data row navigates as if the SQL name column had been
        /// clicked. Negative row handles are ignored, and any other action raises a warning naming
        /// it.
        /// </summary>
        private void gridSQL_QA_FireActionEvent(int aRowHandle, int aColumnIndex, string aAction)
        {
            switch (aAction)
            {
                case "ViewDetail":
                    if (aRowHandle >= 0)
                    {
                        this.NavigateToSQLDetail(aRowHandle, grdColSQLName);
                    }
                    break;
                default:
                    ShowMessage.Warning(String.Format(rcUIA.GridSQL_QA_FireActionEventDidnotSupportAction0, aAction), MessageBoxButtons.OK);
                    break;
            }
        }
        /// <summary>
        /// Same as gridSQL_QA_FireActionEvent for the index grid, using the index name column.
        /// </summary>
        private void gridIndex_QA_FireActionEvent(int aRowHandle, int aColumnIndex, string aAction)
        {
            switch (aAction)
            {
                case "ViewDetail":
                    if (aRowHandle >= 0)
                    {
                        this.NavigateToIndexDetail(aRowHandle, grdColIndexName);
                    }
                    break;
                default:
                    ShowMessage.Warning(String.Format(rcUIA.GridIndex_QA_FireActionEventDidnotSupportAction0, aAction), MessageBoxButtons.OK);
                    break;
            }
        }

        #endregion NavigatedQA

        #region SQL grid 
        /// <summary>
        /// Sorts the SQL name column by the numeric value of CollectedSQLID. IDs 10 and 9 give 10 -
        /// 9 = 1, so 10 sorts after 9, where a text sort would put 10 first. Other columns keep the
        /// default sort.
        /// </summary>
        private void gridViewSQL_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            WorkloadSQL sql1 = e.RowObject1 as WorkloadSQL;
            WorkloadSQL sql2 = e.RowObject2 as WorkloadSQL;
            if (e.Column == grdColSQLName)
            {
                e.Handled = true;
                e.Result = int.Parse(sql1.CollectedSQLID) - int.Parse(sql2.CollectedSQLID);
            }
        }

        /// <summary>
        /// Fills unbound cells. The column Tag picks the SQL's dictionary, and UnboundExpression is
        /// the key. A missing key, empty dictionary or null value leaves e.Value unset, so the cell
        /// stays empty.
        /// </summary>
        private void gridViewSQL_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            WorkloadSQL aSql = e.Row as WorkloadSQL;
            if (aSql != null)
            {
                if (e.Column.Tag != null && e.Column.Tag.ToString().Equals("ActualStatList")
                    && aSql.ActualStatList != null && aSql.ActualStatList.Total.Count > 0
                    && aSql.ActualStatList.Total.ContainsKey(e.Column.UnboundExpression))
                {
                    e.Value = aSql.ActualStatList.Total[e.Column.UnboundExpression];
                }
                else if (e.Column.Tag != null && e.Column.Tag.ToString().Equals("SQLInfoList")
                && aSql.SQLInfoList != null && aSql.SQLInfoList.Count > 0
                && aSql.SQLInfoList.ContainsKey(e.Column.UnboundExpression))
                {
                    if (aSql.SQLInfoList[e.Column.UnboundExpression] != null)
                    {
                        e.Value = aSql.SQLInfoList[e.Column.UnboundExpression];
                    }
                }
                else if (e.Column.Tag != null && e.Column.Tag.ToString().Equals("SQLKeyList")
                && aSql.SQLKeyList != null && aSql.SQLKeyList.Count > 0
                && aSql.SQLKeyList.ContainsKey(e.Column.UnboundExpression))
                {
                    Object aValue = aSql.SQLKeyList[e.Column.UnboundExpression];
                    if (aValue != null)
                    {
                        e.Value = aSql.SQLKeyList[e.Column.UnboundExpression];
                    }
                }
            }
        }

        /// <summary>
        /// Rows start hidden. A row is shown when its CollectedSQLID appears in the timeslot SQL
        /// list of any selected timeslot. For example, if timeslot 3 is selected and
        /// DictTimeslot[3] holds 5 and 8, SQL 8 is shown and SQL 6 is hidden. Every row is shown
        /// when nothing is selected, or when the gen, timeslot data or row is missing.
        /// ListSourceRow indexes CurrentGen.SQLs, the list the grid is bound to.
        /// </summary>
        private void gridViewSQL_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            e.Handled = true;
            e.Visible = false;
            if (CurrentGen != null && CurrentSet.TimeslotedSQLIDs != null && CurrentGen.SQLs != null
                && CurrentGen.SQLs != null && CurrentGen.SQLs.Count > e.ListSourceRow)
            {
                int workloadSQLIntID;
                // An ID that does not parse leaves the value at 0, and that value is then checked
                // against the timeslot lists.
                int.TryParse(CurrentGen.SQLs[e.ListSourceRow].CollectedSQLID, out workloadSQLIntID);
                List<ProjectionStats> selectedData = ucCriteriaTimeChangeChart1.SelectedData();
                if (TCommon.HasElement(selectedData))
                {
                    foreach (ProjectionStats ps in selectedData)
                    {
                        List<int> value;
                        if (CurrentSet.TimeslotedSQLIDs.DictTimeslot.TryGetValue(ps.TimeslotID, out value))
                        {
                            if (value.Contains(workloadSQLIntID))
                            {
                                e.Visible = true;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    e.Visible = true;
                }
            }
            else
            {
                e.Visible = true;
            }
        }

        #endregion SQL grid 

        #region SQL Statement Button
        /// <summary>
        /// Tag is set only by hypPlanOrActual_OpenLink and cleared at the end here, so value
        /// changes outside a link-opened drop-down are ignored. The combo hides again, the mode is
        /// taken from the caption found in the chosen item, and both charts and the controls are
        /// redrawn. If neither caption is found, the mode stays as it was.
        /// </summary>
        private void cmbPlanOrActual_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbPlanOrActual.Tag != null)
            {
                cmbPlanOrActual.Visible = false;
                string value = cmbPlanOrActual.EditValue as string;
                if (value != null)
                {
                    if (value.Contains(C_PLAN))
                    {
                        FShowProjected = false;
                    }
                    else if (value.Contains(C_ACTUAL))
                    {
                        FShowProjected = true;
                    }
                }
                cmbPlanOrActual.EditValue = null;
                cmbPlanOrActual.Tag = null;
                DisplayBothChart();
                Endisable();
            }
        }

        private void hypPlanOrActual_OpenLink(object sender, DevExpress.XtraEditors.Controls.OpenLinkEventArgs e)
        {
            //Quick hack on positioning the combo and open the drop down option.
            cmbPlanOrActual.Visible = true;
            // The combo is given the link's width and zero height, so only its drop-down list
            // shows. The link's bottom-left corner is converted through screen coordinates into
            // the combo's parent, because the two controls sit in different containers. Tag marks
            // the edit as started from the link.
            cmbPlanOrActual.Width = hypPlanOrActual.Width;
            cmbPlanOrActual.Height = 0;            
            cmbPlanOrActual.Location = cmbPlanOrActual.Parent.PointToClient(hypPlanOrActual.Parent.PointToScreen(
                new Point(hypPlanOrActual.Left, hypPlanOrActual.Top + hypPlanOrActual.Height)));
            cmbPlanOrActual.Tag = hypPlanOrActual;
            cmbPlanOrActual.ShowPopup();
            e.Handled = true;
        }
        #endregion SQL Text

        #region Column Custom Display
        /// <summary>
        /// Builds display text for SQL grid cells with a value. The SQL type shows its enum text.
        /// Columns whose field name ends in Type of Source are mapped as scan types, falling back
        /// to table scan types when the first mapping returns the text unchanged. Estimated
        /// reduction columns show percentages. Every other value goes through ToTryParseDisplay.
        /// </summary>
        private void gridViewSQL_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                if (e.Column == grdColSQLType)
                {
                    if (e.Value is TSQLStatementType)
                    {
                        e.DisplayText = ((TSQLStatementType)e.Value).ToDisplayText();
                    }
                }
                else if (e.Column.FieldName.EndsWith("Type of Source"))
                {
                    string aValueString = e.Value as string;
                    string displayString = aValueString.ToScanTypeDisplayText();
                    // An unchanged string means the scan-type mapping had no match. The table
                    // scan-type text is used only when it is not blank; otherwise the original
                    // string is kept.
                    if (aValueString == displayString)
                    {
                        // no match in the list, try match with the table scan type
                        string displayStringTable = aValueString.ToTScannableObjectTypes().ToDisplayText();
                        if (!string.IsNullOrWhiteSpace(displayStringTable))
                        {
                            displayString = displayStringTable;
                        }
                    }
                    e.DisplayText = displayString;
                }
                else if ((e.Column == grdColEstimatedCost) || (e.Column == grdColEstimatedCPU)
                    || (e.Column == grdColEstimatedElapsedTime) || (e.Column == grdColEstimatedIO))
                {
                    if (e.Value != null && e.Value is double)
                    {
                        double aCellValue = (double)e.Value;
                        e.DisplayText = aCellValue.PercentString();
                    }
                }
                else
                {
                    e.DisplayText = e.Value.ToTryParseDisplay() ; 
                }
            }
        }

        /// <summary>
        /// Builds display text for index grid cells. The SQL count column shows the same count
        /// (percent%) text as gridViewIndex_CustomDrawCell, reading the row through the handle for
        /// the list source index. Other values go through ToTryParseDisplay.
        /// </summary>
        private void gridViewIndex_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                if (e.Column == grdColIndexRefNumSQL)
                {
                    if (e.Value != null && e.Value is int)
                    {
                        RecommendedIndex row = gridViewIndex.GetRow(gridViewIndex.GetRowHandle(e.ListSourceRowIndex)) as RecommendedIndex;
                        if (row != null)
                        {
                            e.DisplayText = string.Format("{0} ({1}%)", row.NumSQL, row.NumOfTotalSQLPercent.ToDisplay());
                        }
                    }
                }
                else
                {
                    e.DisplayText = e.Value.ToTryParseDisplay(); 
                }
            }
        }
        #endregion
    }
}
