/*
 * Shows one SQL statement of the current generation: its text, its original and recommended plans
 * side by side, projection statistics, and the recommended indexes tied to that SQL. Set records
 * the generation and SQL, and LoadContent clears the view and sends an ID-only request to the
 * controller. The reply comes back through ExecuteInUIFromUserControl into ReturnLoadGenSQLDetail.
 * A Successful reply starts a second, synchronous fetch from the summary control, which is fed
 * back in as Final and then used to highlight index names in the recommended plan. A Final reply
 * fills the editor, plans, chart, projection grids and index grid. The splitter position is
 * restored through static fields that every instance of the control shares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle;

namespace Quest.Tuning.Oracle.UIA
{
    public partial class ucUIAGenDetailSQLMidUI : UIAGenDetailMidLvl
    {
        /// <summary>
        /// Chooses the branch that ActionOnUI runs.
        /// </summary>
        enum UIAction
        {
            /// <summary>
            /// First stage: a controller request whose reply arrives later as a CommandReturn.
            /// </summary>
            LoadSQLDetail,
            /// <summary>
            /// Second stage: a direct, synchronous call to the summary control for the generation
            /// detail, including its indexes.
            /// </summary>
            LoadSQLRecommandedIndexList
        };

        /// <summary>
        /// Layout file names shared by SaveLayout, LoadLayout and the static ResetLayout, so a name
        /// changed here changes all three.
        /// </summary>
        private const string Z_Layout_Dock = "UIAResultSQLDock.xml";
        private const string Z_Layout_PlanLeft = "UIASQLComparePlanLeft.xml";
        private const string Z_Layout_PlanRight = "UIASQLComparePlanRight.xml";
        private const string Z_Layout_Split = "UIASQLSplit.xml";

        /// <summary>
        /// The index table and index store are created before InitializeComponent, so they already
        /// exist when any handler it wires first runs.
        /// </summary>
        public ucUIAGenDetailSQLMidUI()
        {
            this.dtOtherIndexTable = new DataTable();
            this.FOtherRecommendedIndexList = new RecommendedIndexes();
            InitializeComponent();

            // Runtime-only setup; in the designer the plan controls, data binding and event
            // subscriptions are skipped.
            if (!this.DesignMode)
            {
                sqlTextEditorCtrl1.AttachCommonPopup(true);
                sqlTextEditorCtrl1.ShowOptimizeWithDefault = true;
                this.ucExplainPlanOriginal.Init(ThisTDatabaseType, TParaComm.Instance.LanguageName_ForApplication);
                this.ucExplainPlanRecommended.Init(ThisTDatabaseType, TParaComm.Instance.LanguageName_ForApplication);

                this.ucExplainPlanOriginal.SetNoSQLMsgShowReferToSQLDetail(true);
                this.ucExplainPlanRecommended.SetNoSQLMsgShowReferToSQLDetail(true);
                this.ucExplainPlanOriginal.ShowPlanStep += ucExplainPlan_ShowPlanStep;
                this.ucExplainPlanOriginal.ShowPlanHelp += ucExplainPlan_ShowPlanHelp;
                this.ucExplainPlanRecommended.ShowPlanStep += ucExplainPlan_ShowPlanStep;
                this.ucExplainPlanRecommended.ShowPlanHelp += ucExplainPlan_ShowPlanHelp;

                // Each plan control is linked to the other, so either side can compare itself
                // against its counterpart.
                this.ucExplainPlanOriginal.ComparePlan = ucExplainPlanRecommended;
                this.ucExplainPlanRecommended.ComparePlan = ucExplainPlanOriginal;

                // Starting split at half the owner form's width; LoadSplitLayout later replaces it
                // with the saved position once that fits.
                splitContainerControl1.SplitterPosition = ShowMessage.OwnerForm.Width / 2;

                // Column names must match the grid columns' FieldName values, and their order
                // (category, ID, name, table, column, type) must match the object arrays added in
                // ReturnLoadGenSQLDetail.
                dtOtherIndexTable.Columns.Add("IndexCategory");
                dtOtherIndexTable.Columns.Add("IndexID");
                dtOtherIndexTable.Columns.Add("IndexName");
                dtOtherIndexTable.Columns.Add("IndexTable");
                dtOtherIndexTable.Columns.Add("IndexColumn");
                dtOtherIndexTable.Columns.Add("IndexType");

                grdOtherIndexInformation.DataSource = dtOtherIndexTable;

                // Lets the control save its splitter position and reset the shared split state
                // whenever the current set is replaced.
                UIAMidLvl.OnSetChanging += ucUIAGenDetailSQLMidUI_OnSetChanging;

                Quest.Tuning.Common.CustomFontUtil.Subscribe(CustomFontUserType.AdvAlertsLogpopup, this.grdViewProjection);
                Quest.Tuning.Common.CustomFontUtil.Subscribe(CustomFontUserType.AdvAlertsLogpopup, this.grdViewPreProjection);
                Quest.Tuning.Common.CustomFontUtil.Subscribe(CustomFontUserType.AdvAlertsLogpopup, this.grdViewOtherIndexInformation);
            }
        }

        /// <summary>
        /// Rows shown in the index grid; kept in step with FOtherRecommendedIndexList, and both are
        /// cleared together in Clear.
        /// </summary>
        private DataTable dtOtherIndexTable;
        /// <summary>
        /// Recommended indexes already listed, keyed by index ID; it stops the same index from
        /// being added twice and supplies objects for navigation and highlighting.
        /// </summary>
        private RecommendedIndexes FOtherRecommendedIndexList;

        /// <summary>
        /// Points the help provider at the Oracle help file and gives both plan controls the same
        /// tuning-features topic.
        /// </summary>
        private void InitHelp()
        {
            hlpUIAGenDetailSQL.HelpNamespace = TOracleCommon.GetOracleHelpFile();
            THelpFile.AssignHelpTopic(hlpUIAGenDetailSQL, ucExplainPlanOriginal, HelpTopics.OracleTuneFeaturesHelpId);
            THelpFile.AssignHelpTopic(hlpUIAGenDetailSQL, ucExplainPlanRecommended, HelpTopics.OracleTuneFeaturesHelpId);
        }

        /// <summary>
        /// Runs only when a previous set existed. It resets the static split state and saves the
        /// current splitter position, so the next LoadSplitLayout reads the layout just saved.
        /// </summary>
        void ucUIAGenDetailSQLMidUI_OnSetChanging(object sender, CurrentSetChangeEventArgs e)
        {
            if (e.OldSet != null)
            {
                FIsSplitLayoutLoaded = false;
                FSplitContainerFromLayout = null;
                SaveLoadLayout.SaveSplitContainerControl(splitContainerControl1, Z_Layout_Split);
            }
        }

        /// <summary>
        /// Registers this control with the base UI under the GenDetailSQL key.
        /// </summary>
        internal void LinkBaseUserControl(ucUIABaseUI ucUIABaseUI)
        {
            RegisterBaseUserControl(ucUIABaseUI, UIAControl.GenDetailSQL);
        }

        /// <summary>
        /// A null SQL leaves the previously stored CurrentSQL in place; only the generation always
        /// changes.
        /// </summary>
        public void Set(Gen aGen, WorkloadSQL aSql)
        {
            CurrentGen = aGen;
            if (aSql != null)
                CurrentSQL = aSql;
        }

        /// <summary>
        /// When the generation's details are purged, nothing is cleared or loaded, so whatever was
        /// shown before stays on screen.
        /// </summary>
        public void LoadContent()
        {
            if (!CurrentGen.DetailsPurged)
            {
                Clear();
                ActionOnUI(ucUIAGenDetailSQLMidUI.UIAction.LoadSQLDetail);
            }
        }

        /// <summary>
        /// Builds a request set holding ID-only copies: one generation with an empty SQL list. When
        /// CurrentSQL is null, neither branch runs and no request is made.
        /// </summary>
        private void ActionOnUI(UIAction aAction)
        {
            Set mySet = CurrentSet.IDCopy();
            Gen myGen = CurrentGen.IDCopy();

            mySet.Gens = new Gens();
            myGen.SQLs = new WorkloadSQLs();
            mySet.Gens.Add(myGen);

            if (CurrentSQL != null)
            {
                switch (aAction)
                {
                    case UIAction.LoadSQLDetail:
                        // Loading starts here and is ended in the LoadSQLRecommandedIndexList
                        // branch, which runs after the controller reports Successful, so the
                        // indicator spans both stages.
                        BeginLoadingMainList();
                        WorkloadSQL mySql = CurrentSQL.IDCopy();
                        myGen.SQLs.Add(mySql);

                        this.ucExplainPlanOriginal.MainCaption = rcUIA.OriginalPlanCaption;
                        this.ucExplainPlanRecommended.MainCaption = rcUIA.RecommendedIdxPlanCaption;
                        // The reply arrives through ExecuteInUIFromUserControl as a
                        // LoadGenSQLDetail CommandReturn.
                        ExecuteInController_Dispatcher(UIACommand.LoadGenSQLDetail, mySet);
                        break;
                    case UIAction.LoadSQLRecommandedIndexList:
                        WorkloadSQL mySql2 = CurrentSQL.IDCopy();
                        myGen.SQLs.Add(mySql2);
                        // Asks the GenDetailSummary control directly and gets back a full Gen
                        // rather than the ID-only request copy.
                        Gen myGen2 = (Gen)BaseExecuteUIToUI(UIToUI.LoadGenSQLDetail, UIAControl.GenDetailSummary, mySet);
                        // The request generation is swapped for the returned one, so
                        // ReturnLoadGenSQLDetail finds it at Gens[0]. When nothing is returned,
                        // nothing is shown, but loading still ends.
                        mySet.Gens.Clear();
                        if (myGen2 != null)
                        {
                            mySet.Gens.Add(myGen2);
                            ReturnLoadGenSQLDetail(ReturnType.Final, mySet);
                        }
                        EndLoadingMainList();
                        break;
                }
            }
        }

        /// <summary>
        /// Entry point for controller replies (CommandReturn) and for messages from other UI
        /// controls (UIToUI). mySet is null when the object is not a Set. Unhandled commands are
        /// ignored, and the result is always null.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            Set mySet = aObject as Set;

            if (aAction is CommandReturn)
            {
                CommandReturn aCmdReturn = aAction as CommandReturn;
                switch (aCmdReturn.Command)
                {
                    case UIACommand.LoadGenSQLDetail:
                        ReturnLoadGenSQLDetail(aCmdReturn.Type, mySet);
                        break;
                }
            }
            else if (aAction is UIToUI)
            {
                UIToUI myAction = (UIToUI)aAction;
                switch (myAction)
                {
                    case UIToUI.LoadingGenSummary:
                        HandleLoadingGenSummary(mySet);
                        break;
                }
            }

            return null;
        }

        /// <summary>
        /// Reuses the Final path when the summary control finishes loading, but only for this
        /// control's generation and only when it carries indexes. The set must hold at least one
        /// generation, because Gens[0] is read directly.
        /// </summary>
        private void HandleLoadingGenSummary(Set aSet)
        {
            if (IsCurrentGen(aSet.Gens[0]) && TCommon.HasElement(aSet.Gens[0].Indexes))
            {
                ReturnLoadGenSQLDetail(ReturnType.Final, aSet);
            }
        }

        /// <summary>
        /// Final fills the view from the set. Successful starts the second-stage index fetch, which
        /// re-enters this method as Final and is followed by highlighting.
        /// </summary>
        private void ReturnLoadGenSQLDetail(ReturnType aReturnType, Set aSet)
        {
            switch (aReturnType)
            {
                case ReturnType.Final:
                    // Replies for a set other than the current one are dropped entirely.
                    if (IsCurrent(aSet) && TCommon.HasElement(aSet.Gens))
                    {
                        if (CurrentSQL != null && TCommon.HasElement(aSet.Gens[0].SQLs))
                        {
                            WorkloadSQL mySql = aSet.Gens[0].SQLs[0];
                            // The plans and statistics are filled only when the reply's SQL is the
                            // one currently selected, so a late reply for another SQL does not
                            // overwrite them.
                            if (((UniqueID)CurrentSQL).ID == ((UniqueID)mySql).ID)
                            {
                                this.sqlTextEditorCtrl1.syeSQLText.Text = mySql.SQLText;
                                this.ucExplainPlanOriginal.Xml = mySql.ParsedExplainPlan;
                                this.ucExplainPlanOriginal.PageId = "Original";
                                this.ucExplainPlanOriginal.ActualDBMSXPlan = mySql.ParsedDBMSXPlan;
                                this.ucExplainPlanRecommended.Xml = mySql.ImprovedExplainPlan;
                                this.ucExplainPlanRecommended.PageId = "Recommended";
                                this.ucExplainPlanRecommended.ActualDBMSXPlan = mySql.ImprovedDBMSXPlan;

                                // Each plan's compare target is the other plan's XML, matching the
                                // ComparePlan link made in the constructor.
                                this.ucExplainPlanOriginal.CompareToPlanXML = mySql.ImprovedExplainPlan;
                                this.ucExplainPlanRecommended.CompareToPlanXML = mySql.ParsedExplainPlan;

                                ucStatChart1.SetGoal(CurrentGen.Goal);
                                ucStatChart1.UpdateSummary(mySql.ImprovedPlanStat);
                                UpdateProjectionStatistics(mySql);
                            }
                        }

                        if (TCommon.HasElement(aSet.Gens[0].Indexes))
                        {
                            foreach (RecommendedIndex item in aSet.Gens[0].Indexes)
                            {
                                // Adds an index only if the current SQL references its ID and it
                                // is not listed yet. Example: gen indexes A, B, C with SQL
                                // IndexIDs {A, C} add rows for A and C; a repeated Final adds
                                // nothing.
                                if (CurrentSQL != null && CurrentSQL.IndexIDs.Contains(item.ID)
                                    && !FOtherRecommendedIndexList.ContainsKey(item.ID))
                                {
                                    dtOtherIndexTable.Rows.Add(new object[] { 
                                        IndexCategory.OtherRecommended, item.ID, item.Name, 
                                        String.Format("{0}.{1}", item.TableSchema, item.TableName),
                                        String.Format("({0})", item.ColumnsString), item.IndexTypeString });

                                    FOtherRecommendedIndexList.Store(item);
                                }
                            }

                            // Refits the columns after rows change, so new names and column lists
                            // are not truncated.
                            BestFitOtherIndexColumns();
                        }

                        // Refreshes the Indexes tab caption with the SQL's index count even when
                        // the SQL ID check above failed.
                        UpdateDockName();
                    }

                    break;
                case ReturnType.Successful:
                    // The list must be loaded first, because the highlight reads
                    // FOtherRecommendedIndexList.
                    ActionOnUI(UIAction.LoadSQLRecommandedIndexList);
                    HighlightIndexNameAtPlan();
                    break;
            }
        }

        /// <summary>
        /// Clears any earlier highlight in the recommended plan, then highlights every stored index
        /// by its schema-qualified name; an empty store just leaves the plan unhighlighted.
        /// </summary>
        private void HighlightIndexNameAtPlan()
        {
            //update highlight index
            ucExplainPlanRecommended.ClearTextHighlightStyle();
            if (FOtherRecommendedIndexList.Count > 0)
            {
                List<string> aIndexNames = new List<string>();
                foreach (RecommendedIndex idx in FOtherRecommendedIndexList)
                {                    
                    aIndexNames.Add(idx.SchemaDotIndexName);
                }
                ucExplainPlanRecommended.HighlightIndexName(aIndexNames);
            }
        }

        /// <summary>
        /// Best fit, then 10 pixels of padding per column; a column fitted to 120 becomes 130.
        /// </summary>
        private void BestFitOtherIndexColumns()
        {
            grdViewOtherIndexInformation.BestFitColumns();

            foreach (GridColumn aCol in grdViewOtherIndexInformation.Columns)
            {
                aCol.Width += 10;
            }
        }

        /// <summary>
        /// Saves both plan preferences, the dock layout and the splitter position under the fixed
        /// file names.
        /// </summary>
        public void SaveLayout()
        {
            this.ucExplainPlanOriginal.SavePlanUserPreference(Z_Layout_PlanLeft);
            this.ucExplainPlanRecommended.SavePlanUserPreference(Z_Layout_PlanRight);
            SaveLoadLayout.SaveDockManager(dockManager1, Z_Layout_Dock);

            SaveLoadLayout.SaveSplitContainerControl(splitContainerControl1, Z_Layout_Split);
        }

        /// <summary>
        /// Restores plan preferences and the dock layout, using the Oracle layout resources, then
        /// re-applies the Indexes tab caption and tries the split layout.
        /// </summary>
        public void LoadLayout()
        {
            this.ucExplainPlanOriginal.LoadPlanUserPreference(Z_Layout_PlanLeft);
            this.ucExplainPlanRecommended.LoadPlanUserPreference(Z_Layout_PlanRight);
            SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, Z_Layout_Dock);
            UpdateDockName();

            LoadSplitLayout();
        }

        /// <summary>
        /// Static, so it can run without an instance. It deletes all four layout files and resets
        /// the shared split state, so the next LoadSplitLayout in any instance reloads it.
        /// </summary>
        public static void ResetLayout()
        {
            SaveLoadLayout.DeleteLayout(Z_Layout_PlanLeft);
            SaveLoadLayout.DeleteLayout(Z_Layout_PlanRight);
            SaveLoadLayout.DeleteLayout(Z_Layout_Dock);
            SaveLoadLayout.DeleteLayout(Z_Layout_Split);
            FIsSplitLayoutLoaded = false;
            FSplitContainerFromLayout = null;
        }

        /// <summary>
        /// Shared by all instances: an off-screen split control used only to hold the saved
        /// splitter position, loaded lazily and discarded on a set change or reset.
        /// </summary>
        static DevExpress.XtraEditors.SplitContainerControl FSplitContainerFromLayout;

        /// <summary>
        /// Shared by all instances; once true, LoadSplitLayout does nothing until a set change or
        /// ResetLayout clears it.
        /// </summary>
        static bool FIsSplitLayoutLoaded;
        /// <summary>
        /// Applies the saved splitter position once. If the control is not wider than that
        /// position, nothing changes and the flag stays false, so OnLayout retries on a later
        /// resize. Example: saved 600 and width 500 is skipped; width 800 later applies 600 and
        /// sets the flag.
        /// </summary>
        private void LoadSplitLayout()
        {
            if (FIsSplitLayoutLoaded)
                return;

            // With no current set, the attempt waits for a later call.
            if (CurrentSet == null)
                return;
            
            if(FSplitContainerFromLayout == null)
            {               
                FSplitContainerFromLayout = new DevExpress.XtraEditors.SplitContainerControl();
                SaveLoadLayout.LoadSplitContainerControlLayout(TOracleCommon.rsLayoutsRM, FSplitContainerFromLayout, Z_Layout_Split);
            }

            if(splitContainerControl1 != null)
            {
                if (splitContainerControl1.Width > FSplitContainerFromLayout.SplitterPosition
                    && splitContainerControl1.SplitterPosition != FSplitContainerFromLayout.SplitterPosition)
                {
                    splitContainerControl1.SplitterPosition = FSplitContainerFromLayout.SplitterPosition;
                }

                // The flag is also set when the position already matched, so matching controls
                // stop retrying.
                if (splitContainerControl1.SplitterPosition == FSplitContainerFromLayout.SplitterPosition)
                {
                    FIsSplitLayoutLoaded = true;
                }
            }
        }


        /// <summary>
        /// Each bounds change retries the split layout until it has been applied.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            if (e.AffectedProperty == "Bounds")
            {
                LoadSplitLayout();
            }
        }


        /// <summary>
        /// Resets both plan controls, including their baseline and outdated flags, and empties the
        /// SQL text, the index rows and the index store together, so the table and store stay in
        /// step.
        /// </summary>
        public void Clear()
        {
            this.ucExplainPlanOriginal.HasBaselinedPlan = false;
            this.ucExplainPlanOriginal.ActualPlanOutdated = false;
            this.ucExplainPlanOriginal.VirtualPlanOutdated = false;
            this.ucExplainPlanOriginal.Clear();

            this.ucExplainPlanRecommended.HasBaselinedPlan = false;
            this.ucExplainPlanRecommended.ActualPlanOutdated = false;
            this.ucExplainPlanRecommended.VirtualPlanOutdated = false;
            this.ucExplainPlanRecommended.Clear();

            sqlTextEditorCtrl1.SQLText = "";

            dtOtherIndexTable.Rows.Clear();
            FOtherRecommendedIndexList.Clear();
        }

        /// <summary>
        /// Skipped while no generation or SQL is set; otherwise the caption shows the number of
        /// index IDs on the current SQL.
        /// </summary>
        private void UpdateDockName()
        {
            if (CurrentGen != null && CurrentSQL != null)
                tlwIndex.Text = String.Format(rcUIA.lblRecommenedIndexes, SQLWorkloadUtil.GetElementCount(CurrentSQL.IndexIDs));
        }

        /// <summary>
        /// Group rows of the category column get localized captions in place of the raw enum names;
        /// any other category keeps the grid's default text.
        /// </summary>
        private void grdViewOtherIndexInformation_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info == null) return;

            if (info.Column == this.grdColIndexCategory)
            {
                if (info.EditValue.ToString() == IndexCategory.OtherRecommended.ToString())
                {
                    info.GroupText = rcUIA.RecommendedIndexes;
                }
                else if (info.EditValue.ToString() == IndexCategory.Existing.ToString())
                {
                    info.GroupText = rcUIA.Existing;
                }
            }
        }

        /// <summary>
        /// A left click on a name cell inside a row opens that index's detail.
        /// </summary>
        private void grdViewOtherIndexInformation_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = UIAUtil.HitInfo(grdViewOtherIndexInformation, Control.MousePosition);

                if (info.InRow && info.Column == this.grdColIndexName)
                {
                    NavigateToOtherIndexDetail(info.RowHandle);
                }
            }
        }

        /// <summary>
        /// Only OtherRecommended rows navigate; rows of any other category are ignored. The index
        /// is looked up in the store by its ID text, and the whole store is passed as breadcrumb
        /// siblings.
        /// </summary>
        private void NavigateToOtherIndexDetail(Int32 aRowHandle)
        {
            object aValue = grdViewOtherIndexInformation.GetRowCellValue(aRowHandle, this.grdColIndexCategory);
            if (aValue != null)
            {

                if (aValue.ToString() == IndexCategory.OtherRecommended.ToString())
                {
                    UpdateFocusToCurrentBreadcrumb(grdViewOtherIndexInformation);
                    RecommendedIndex aIndex = new RecommendedIndex();
                    object aIndexID = grdViewOtherIndexInformation.GetRowCellValue(aRowHandle, this.grdColIndexID);

                    FOtherRecommendedIndexList.TryGetValue(aIndexID.ToString(), out aIndex);

                    BreadcrumbNavigate(aIndex.Name, new BreadcrumbTag(UIAControl.GenDetailIndex, aIndex, BreadCrumbItemSourceType.Index),
                        ToSiblings(FOtherRecommendedIndexList), true);
                }
            }
        }

        /// <summary>
        /// Builds two rows that both projection grids share: row 0 is the Original label plus
        /// original values, row 1 the projected label plus projected values. Cell index k maps to
        /// the column whose FieldName is k. Grids are shown only when Total has entries; otherwise
        /// the warning label is shown.
        /// </summary>
        void UpdateProjectionStatistics(WorkloadSQL aSQL)
        {
            List<List<object>> stats = new List<List<object>>();

            bool hasProjection = false;
            if (aSQL.ProjectionStats != null)
            {
                if (aSQL.ProjectionStats.Total.Count > 0)
                    hasProjection = true;
            }
            if (CurrentSQL != null)
            {
                if (hasProjection)
                {
                    List<object> obj1 = new List<object>();
                    List<object> obj2 = new List<object>();
                    stats.Add(obj1);
                    stats.Add(obj2);

                    BandedGridColumn[] colAs = new[] { grdColActualStatA, grdColActualStatB, grdColActualStatC };
                    BandedGridColumn[] colPres = new[] { grdColPreActualStatA, grdColPreActualStatB, grdColPreActualStatC };

                    obj1.Add(rcUIA.Original);
                    obj2.Add(rcUIA.ProjectedValue);

                    // All captions are blanked first, so a column left unfilled because the time
                    // goal is skipped shows no stale caption.
                    String space = ' '.ToString();
                    for (int i = 0; i < colAs.Length; i++)
                    {
                        BandedGridColumn aColA = colAs[i];
                        BandedGridColumn aColPre = colPres[i];

                        aColPre.Caption = aColA.Caption = space;
                    }

                    int j = 0;

                    // Reads Total[0] to Total[2]. A time-goal stat is skipped when the set hides
                    // it, and j packs the remaining stats into columns from the left. Example:
                    // Total [Time, X, Y] with hiding puts X and Y in columns A and B.
                    for (int i = 0; i < colAs.Length; i++)
                    {
                        ProjectionStat stat = aSQL.ProjectionStats.Total[i];
                        if (stat.ProjectionType == ucWorkloadChartTimeslotProjection.GoalToProjectionType(Quest.Tuning.SQLWorkload.Goal.Time) && CurrentSet.Is12cHideTimeGoal())
                            continue;

                        BandedGridColumn aColA = colAs[j];
                        BandedGridColumn aColPre = colPres[j];

                        aColPre.Caption = aColA.Caption = stat.DisplayName;

                        obj1.Add(stat.Original);
                        obj2.Add(stat.Project);
                        j++;
                    }

                    // Pads the third column with the -1 marker, which both unbound handlers render
                    // as an empty cell.
                    if (CurrentSet.Is12cHideTimeGoal())
                    {
                        obj1.Add(-1d);
                        obj2.Add(-1d);
                    }

                    // Both grids share the same rows; the pre-projection grid converts the values
                    // in its own handler.
                    grdProjection.DataSource = stats;
                    grdPreProjection.DataSource = stats;
                    grdBandProject.Caption = String.Format(rcUIA.Projection_Total,
                        CurrentSQL.NumOfExecution.Total);
                }
            }

            grdProjection.Visible = hasProjection;
            grdPreProjection.Visible = hasProjection;
            lblProjectionWarning.Visible = !hasProjection;
        }

        /// <summary>
        /// The column's FieldName ("0" to "3") is parsed as an index into the row list. A boxed
        /// double -1 is shown as empty, and an index beyond the row's length leaves the cell unset.
        /// </summary>
        private void grdViewProjection_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                List<object> orginalData = e.Row as List<object>;

                short aCollumnIndex = short.Parse(e.Column.FieldName);

                if (orginalData.Count > aCollumnIndex)
                {
                    object value = orginalData[aCollumnIndex];

                    if (object.Equals(value, (double)-1))
                    {
                        e.Value = string.Empty;
                        return;
                    }

                    e.Value = value;
                }
            }
        }

        /// <summary>
        /// Does nothing while CurrentSQL is null. The label column is passed through. Other cells
        /// must hold doubles because of the cast; -1 becomes empty, and any other value goes
        /// through CurrentSQL.GetPerProjectinValue.
        /// </summary>
        private void grdViewPreProjection_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (CurrentSQL != null)
            {
                if (e.IsGetData)
                {
                    List<object> orginalData = e.Row as List<object>;

                    short aCollumnIndex = short.Parse(e.Column.FieldName);

                    if (orginalData.Count > aCollumnIndex)
                    {
                        if (e.Column == grdColPreStatisticsName)
                        {
                            e.Value = orginalData[aCollumnIndex];

                            return;
                        }

                        double value = (double)orginalData[aCollumnIndex];

                        if (value == -1)
                        {
                            e.Value = string.Empty;
                        }
                        else
                        {
                            e.Value = CurrentSQL.GetPerProjectinValue(value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Group rows can never collapse, which keeps both category groups always expanded.
        /// </summary>
        private void grdViewOtherIndexInformation_GroupRowCollapsing(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
            e.Allow = false;
        }

        /// <summary>
        /// Breadcrumb siblings are the recommended indexes currently listed.
        /// </summary>
        public override BreadCrumbItemCollection GetMainListForBreadCrumb()
        {
            return ToSiblings(FOtherRecommendedIndexList);
        }

        /// <summary>
        /// Asks for the navigation cursor only over a name cell whose category is not Existing;
        /// everywhere else it is turned off.
        /// </summary>
        private void grdViewOtherIndexInformation_MouseMove(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = UIAUtil.HitInfo(sender as DevExpress.XtraGrid.Views.Grid.GridView, Control.MousePosition);

            if (info.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow && info.Column == this.grdColIndexName)
            {
                this.DecideCursor(grdViewOtherIndexInformation.GridControl,
                    !IndexCategory.Existing.ToString().Equals(grdViewOtherIndexInformation.GetRowCellValue(info.RowHandle, "IndexCategory")));
            }
            else
            {
                this.DecideCursor(grdViewOtherIndexInformation.GridControl, false);
            }
        }

        /// <summary>
        /// Resets the cursor when the pointer leaves the grid.
        /// </summary>
        private void grdViewOtherIndexInformation_MouseLeave(object sender, EventArgs e)
        {
            this.DecideCursor(grdViewOtherIndexInformation.GridControl, false);
        }

        /// <summary>
        /// Name cells of non-Existing rows are drawn as navigation links, matching the cursor and
        /// click rules.
        /// </summary>
        private void grdViewOtherIndexInformation_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column == this.grdColIndexName)
            {
                object value = grdViewOtherIndexInformation.GetRowCellValue(e.RowHandle, "IndexCategory");
                if (value != null)
                {
                    if (!value.ToString().Equals(IndexCategory.Existing.ToString()))
                    {
                        SQLWorkloadDraw.DrawNavigateColumn(grdViewOtherIndexInformation, e);
                    }
                }
            }
        }

        /// <summary>
        /// Group rows get a fixed height of 28; data rows keep the default.
        /// </summary>
        private void grdViewOtherIndexInformation_CalcRowHeight(object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e)
        {
            if ((sender as DevExpress.XtraGrid.Views.Grid.GridView).IsGroupRow(e.RowHandle))
                e.RowHeight = 28;
        }

        /// <summary>
        /// Only "ViewDetail" on a non-negative row handle navigates; negative handles (group rows)
        /// are ignored, and any other action shows a warning.
        /// </summary>
        private void grdOtherIndexInformation_QA_FireActionEvent(int aRowHandle, int aColumnIndex, string aAction)
        {
            switch (aAction)
            {
                case "ViewDetail":
                    if (aRowHandle >= 0)
                    {
                        NavigateToOtherIndexDetail(aRowHandle);
                    }
                    break;
                default:
                    ShowMessage.Warning(String.Format(rcUIA.GrdOtherIndexInformation_QA_FireActionEventDidnotSupportAction0, aAction), MessageBoxButtons.OK);
                    break;
            }
        }

        /// <summary>
        /// Both plan controls use this handler and the one below to open the same kind of Oracle
        /// help topic.
        /// </summary>
        private void ucExplainPlan_ShowPlanStep(Int32 TopicId)
        {
            TOracleCommon.ShowOracleHelpTopic(this, TopicId);
        }

        private void ucExplainPlan_ShowPlanHelp(Int32 TopicId)
        {
            TOracleCommon.ShowOracleHelpTopic(this, TopicId);
        }

        /// <summary>
        /// Sends the editor's SQL to the optimization queue workflow, using the current set's
        /// connection profile and parsing schema.
        /// </summary>
        private void sqlTextEditorCtrl1_OnClickOptimizeInOptimizationQueueBtn()
        {
            ExecuteInController_Dispatcher(UIACommand.WorkflowToQueue, TOracleCommon.ConstructWFSSQLinQueue(CurrentSet.ConnectionProfile, CurrentSet.ParsingSchema, sqlTextEditorCtrl1,
                TBaseCommon.ProductModule.SQL_Tuning));
        }

        /// <summary>
        /// Same as the Analysis handler below, except that the SQL lab is opened in Baseline mode.
        /// </summary>
        private void sqlTextEditorCtrl1_OnClickOptimizeInSQLabBaselineBtn()
        {
            ExecuteInController_Dispatcher(UIACommand.WorkflowToSQLLab, TOracleCommon.ConstructWFSSQLToLab(CurrentSet.ConnectionProfile, CurrentSet.ParsingSchema, sqlTextEditorCtrl1,
                Quest.Tuning.Oracle.Common.LabMode.Baseline));
        }


        /// <summary>
        /// Opens the editor's SQL in the SQL lab in Analysis mode.
        /// </summary>
        private void sqlTextEditorCtrl1_OnClickOptimizeInSQLabBtn()
        {
            ExecuteInController_Dispatcher(UIACommand.WorkflowToSQLLab, TOracleCommon.ConstructWFSSQLToLab(CurrentSet.ConnectionProfile, CurrentSet.ParsingSchema, sqlTextEditorCtrl1,
                Quest.Tuning.Oracle.Common.LabMode.Analysis));
        }

        /// <summary>
        /// Space with no modifier keys on a focused name cell of a data row does the same as
        /// clicking it.
        /// </summary>
        private void grdViewOtherIndexInformation_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Space)
            {
                if (grdViewOtherIndexInformation.FocusedColumn == grdColIndexName
                    && grdViewOtherIndexInformation.IsDataRow(grdViewOtherIndexInformation.FocusedRowHandle))
                {
                    NavigateToOtherIndexDetail(grdViewOtherIndexInformation.FocusedRowHandle);
                }
            }
        }
    }
}
