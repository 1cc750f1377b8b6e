/*
 * Shows the detail page for one recommended index in a generation, with three docked windows: a
 * rich-text summary of the index, a grid of the workload SQLs it affects, and a grouped grid of
 * the table's other indexes. Callers first call Set to choose the generation and index, then
 * LoadContent, which sends an ID-only request through BaseExecuteUIToUI and runs the reply through
 * ReturnLoadGenIndexDetail three times, in the order Other, CurrentInfo, ExecutionStatistic.
 * Summary data that arrives later through ExecuteInUIFromUserControl is merged by
 * HandleLoadingGenSummary. dtOtherIndexTable and FOtherRecommendedIndexList are kept in step and
 * emptied together by Clear. Extra unbound statistic columns are built from the first SQL's
 * dictionaries and tracked in FExtraColumns, so their order and visibility can be saved in a
 * per-source multiversion layout before they are removed.
 */
using System;
using System.Collections.Generic;
using ActiproSoftware.UIStudio.Dock;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
    /// <summary>
    /// Navigation out of either grid goes through the breadcrumb calls, which record focus first so
    /// that coming back can restore the row.
    /// </summary>
    public class ucUIAGenDetailIndexMidUI : UIAGenDetailMidLvl
    {
        #region Constants

        //column sources
        private const string C_SQLStat_ActualStatList = "ActualStatList";
        /// <summary>
        /// These three values are stored in the Tag of each extra column. CustomUnboundColumnData
        /// uses the Tag to pick which WorkloadSQL dictionary supplies the value, and CustomDrawCell
        /// uses it to blank negative ActualStatList values.
        /// </summary>
        private const string C_SQLStat_SQLInfoList = "SQLInfoList";
        private const string C_SQLStat_SQLKeyList = "SQLKeyList";
        //layout file name
        private const string Z_Layout_SQLGrid_PA = "UIAResultIndexSQLGrid_PA_Layout.xml";
        /// <summary>
        /// Each collect source has a pair of files, a plain grid layout and a multiversion layout,
        /// which are always passed together to SaveLoadLayout; ResetLayout deletes all eight plus
        /// the dock file.
        /// </summary>
        private const string Z_Layout_SQLGrid_PA_Multiversion = "UIAResultIndexSQLGrid_PA_Multiversion.xml";
        private const string Z_Layout_SQLGrid_AWR = "UIAResultIndexSQLGrid_AWR_Layout.xml";
        private const string Z_Layout_SQLGrid_AWR_Multiversion = "UIAResultIndexSQLGrid_AWR_Multiversion.xml";
        private const string Z_Layout_SQLGrid_SQLArea = "UIAResultIndexSQLGrid_SQLArea_Layout.xml";
        private const string Z_Layout_SQLGrid_SQLArea_Multiversion = "UIAResultIndexSQLGrid_SQLArea_Multiversion.xml";
        private const string Z_Layout_SQLGrid_Manual = "UIAResultIndexSQLGrid_Manual_Layout.xml";
        private const string Z_Layout_SQLGrid_Manual_Multiversion = "UIAResultIndexSQLGrid_Manual_Multiversion.xml";
        /// <summary>
        /// One dock layout file is shared by every collect source, unlike the SQL grid layouts.
        /// </summary>
        private const string Z_Layout_Dock = "UIAResultIndexDock.xml";

        #endregion

        #region Private Variables

        /// <summary>
        /// Holds the unbound columns added to gridViewSQL for the current SQL list. A count of zero
        /// means they have not been built yet, and both HandleCreateAllExtraColumns and
        /// ClearAllExtraColumns key off that count. It is assigned only outside design mode.
        /// </summary>
        private readonly List<GridColumn> FExtraColumns;
        /// <summary>
        /// Data source of the other-index grid, with seven untyped columns filled positionally by
        /// AddOtherRecommendedIndex and ExistingIndex; its column names match the FieldName of the
        /// grdColIndex* columns.
        /// </summary>
        private System.Data.DataTable dtOtherIndexTable;
        /// <summary>
        /// Keyed by index ID. It prevents duplicate OtherRecommended rows and turns a clicked row's
        /// ID back into its RecommendedIndex for navigation; it holds exactly the indexes behind
        /// the OtherRecommended rows of dtOtherIndexTable.
        /// </summary>
        private Oracle.SQLWorkload.RecommendedIndexes FOtherRecommendedIndexList;
        #endregion

        #region Constructors, Disposers

        public ucUIAGenDetailIndexMidUI()
        {
            // Both containers are created before InitializeComponent, so no designer-triggered
            // event can see them as null.
            dtOtherIndexTable = new System.Data.DataTable();
            FOtherRecommendedIndexList = new RecommendedIndexes();
            this.InitializeComponent();
            // Gives the read-only full-SQL editor in popupForGrid the shared context menu, and
            // gives the SQL grid the shared popup menu through barManager1.
            this.sqlTextEditorFullSQLText.AttachCommonPopup(true);
            TCommonPopupActions.GridView.AttachMenu(barManager1, popupMenu1, (DevExpress.XtraGrid.Views.Grid.GridView)gridViewSQL);
            // The rich text editor is built here and not in InitializeComponent. It fills
            // panelControl2, which is the content of the Index tool window, and stays read-only
            // and transparent; SetIndexInformation writes into it.
            this.edtIndexInformation = new DevExpressRichTextEdit();
            this.panelControl2.Controls.Add(this.edtIndexInformation);
            this.edtIndexInformation.AllowFocus = true;
            this.edtIndexInformation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.edtIndexInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edtIndexInformation.Location = new System.Drawing.Point(0, 0);
            this.edtIndexInformation.Name = "edtIndexInformation";
            this.edtIndexInformation.ReadOnly = true;
            this.edtIndexInformation.Size = new System.Drawing.Size(538, 235);
            this.edtIndexInformation.TabIndex = 0;
            this.edtIndexInformation.Text = "";
            this.edtIndexInformation.Transparent = true;

            // The order of these columns must match the object arrays added to the table:
            // category, ID, name, "schema.table", "(columns)", type, uniqueness.
            dtOtherIndexTable.Columns.Add("IndexCategory");
            dtOtherIndexTable.Columns.Add("IndexID");
            dtOtherIndexTable.Columns.Add("IndexName");
            dtOtherIndexTable.Columns.Add("IndexTable");
            dtOtherIndexTable.Columns.Add("IndexColumn");
            dtOtherIndexTable.Columns.Add("IndexType");
            dtOtherIndexTable.Columns.Add("Uniqueness");

            // Runtime-only setup. In the designer the extra-column list stays unassigned and no
            // set-change or font subscriptions are made.
            if (this.DesignMode == false)
            {
                this.FExtraColumns = new List<GridColumn>();
                // Fires before the current set is replaced, so the extra columns can be saved and
                // removed while the grid still shows them.
                OnSetChanging += new CurrentSetChangeEventHandler(this.ucUIAGenDetailIndexMidUI_OnSetChanging);
                // The two grids, the index editor and the control itself all take the user's grid
                // font; Dispose unsubscribes the control.
                CustomFontUtil.Subscribe(CustomFontUserType.Grid, this.gridViewSQL);
                CustomFontUtil.Subscribe(CustomFontUserType.Grid, this.grdViewOtherIndexInformation);
                CustomFontUtil.Subscribe(CustomFontUserType.Grid, this.edtIndexInformation);
                CustomFontUtil.Subscribe(CustomFontUserType.Grid, this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            CustomFontUtil.Unsubscribe(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region UseCustomFont

        /// <summary>
        /// Applies the custom font to the dock manager's windows. It is skipped once the control is
        /// disposed, because the dock manager may already be gone by then.
        /// </summary>
        public override void UseCustomFont(CustomFontUserType type, System.Drawing.Font font)
        {
            if (!this.IsDisposed)
                CustomFontUtil.SetDockManagerFont(type, font, this.dockManager1);
        }

        #endregion

        #region UserControl Members

        /// <summary>
        /// Handles messages from sibling controls and always returns null. LoadingGenSummary merges
        /// summary data into this page, and ClearExtraColumnWhenStartCollectSQL drops the dynamic
        /// columns so the next load rebuilds them from the new first SQL.
        /// </summary>
        public override object ExecuteInUIFromUserControl(object aAction, object aObject)
        {
            object r = null;
            Set lSet = aObject as Set;

            if (aAction is CommandReturn)
            {
                Object lInParameter = (aAction as CommandReturn).Command;
            }
            else if (aAction is UIToUI)
            {
                switch ((UIToUI)aAction)
                {
                    // lSet is null when aObject is not a Set; HandleLoadingGenSummary treats that
                    // as nothing to merge.
                    case UIToUI.LoadingGenSummary:
                        HandleLoadingGenSummary(lSet);
                        break;
                    case UIToUI.ClearExtraColumnWhenStartCollectSQL:
                        {
                            ClearAllExtraColumns();
                            break;
                        }
                    default:
                        break;
                }
            }
            return r;
        }

        /// <summary>
        /// Matches by ID, not by reference, so an ID-only copy of the current index also counts; it
        /// is false when either side is null.
        /// </summary>
        private bool IsCurrentIndex(Oracle.SQLWorkload.RecommendedIndex index)
        {
            return index != null && CurrentIndex != null && index.ID == CurrentIndex.ID;
        }

        /// <summary>
        /// Runs only when a current generation and index exist and the set's first generation is
        /// the current one. If that generation carries SQLs, it keeps those tied to the current
        /// index; otherwise, if it carries indexes, it refreshes the summary panel and collects the
        /// sibling indexes. The two branches never both run for one message.
        /// </summary>
        private void HandleLoadingGenSummary(Set aSet)
        {
            if (CurrentGen != null && CurrentIndex != null && aSet != null && aSet.Gens != null && aSet.Gens.Count > 0 && IsCurrentGen(aSet.Gens[0]))
            {
                if (TCommon.HasElement(aSet.Gens[0].SQLs))
                {
                    // Set clears the list to null when the index changes, so it is created again
                    // on first use.
                    CurrentIndex.SQLs = CurrentIndex.SQLs ?? new WorkloadSQLs();

                    // Extra columns are shaped by the first SQL only; if they already exist, the
                    // call does nothing.
                    HandleCreateAllExtraColumns(aSet.Gens[0].SQLs[0], CurrentSet.CollectCriteria.Source);

                    foreach (WorkloadSQL l in aSet.Gens[0].SQLs)
                    {
                        // Filters by membership. For example, an SQL whose IndexIDs hold 3 and 7
                        // is stored when the current index is 7 and skipped when it is 5.
                        if (l.IndexIDs.Contains(CurrentIndex.ID))
                        {
                            CurrentIndex.SQLs.Store(l);
                        }
                    }
                    // Focus is restored only after the grid is rebound, because the rows to
                    // refocus exist only then.
                    RefreshSQLs();
                    RestoreFocusFromBreadcrumb(gridViewSQL);
                }
                else
                    if (TCommon.HasElement(aSet.Gens[0].Indexes))
                {
                    foreach (RecommendedIndex l in aSet.Gens[0].Indexes)
                    {
                        if (this.IsCurrentIndex(l))
                        {
                            // An index without columns would give an empty column list, so the
                            // panel and titles are updated only when columns are present.
                            if (TCommon.HasElement(l.Columns))
                            {
                                RecommendedIndex lClosureIndex = l;

                                this.SetIndexInformation(lClosureIndex.Name,
                                    lClosureIndex.TableSchema,
                                    lClosureIndex.TableName,
                                    lClosureIndex.ColumnsString,
                                    lClosureIndex.IndexTypeString);
                                this.UpdateDockName();
                            }
                        }
                        // The current index also refers to its own table, hence the ID test;
                        // repeated siblings are dropped inside AddOtherRecommendedIndex.
                        if (l.IsReferenceToSameTable(CurrentIndex) && l.ID != CurrentIndex.ID)
                        {
                            this.AddOtherRecommendedIndex(l);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each pass handles one part of the same reply, and LoadContent calls them in a fixed
        /// order. Other binds the table, CurrentInfo fills the panel, the sibling rows and the SQL
        /// grid, and ExecutionStatistic adds existing database indexes and tidies the grids.
        /// Unknown return types do nothing.
        /// </summary>
        private void ReturnLoadGenIndexDetail(ReturnType aReturnType, Set aSet)
        {
            switch (aReturnType)
            {
                case ReturnType.Other:
                    // The table is bound before any rows are added, even when it is still empty;
                    // rows added to a bound DataTable show up in the grid without rebinding.
                    this.grdOtherIndexInformation.DataSource = this.dtOtherIndexTable;
                    break;
                case ReturnType.CurrentInfo:
                    if (IsCurrent(aSet))
                    {
                        if (TCommon.HasElement(aSet.Gens) && IsCurrentGen(aSet.Gens[0]))
                        {
                            if (TCommon.HasElement(aSet.Gens[0].Indexes) && IsCurrentIndex(aSet.Gens[0].Indexes[0]))
                            {
                                if (TCommon.HasElement(aSet.Gens[0].Indexes[0].Columns))
                                {
                                    RecommendedIndex index = aSet.Gens[0].Indexes[0];
                                    this.SetIndexInformation(index.Name,
                                        index.TableSchema,
                                        index.TableName,
                                        index.ColumnsString,
                                        index.IndexTypeString);
                                    this.UpdateDockName();
                                }
                            }

                            // Sibling indexes are taken only when the reply's table is the current
                            // index's schema and table, so indexes of another table are never
                            // listed.
                            if (TCommon.HasElement(aSet.Gens[0].TableIndexes) && CurrentIndex != null &&
                                aSet.Gens[0].TableIndexes.Schema == CurrentIndex.TableSchema &&
                                aSet.Gens[0].TableIndexes.Table == CurrentIndex.TableName)
                            {
                                foreach (RecommendedIndex l in aSet.Gens[0].TableIndexes)
                                {
                                    if (l.ID != CurrentIndex.ID)
                                    {
                                        this.AddOtherRecommendedIndex(l);
                                    }
                                }
                            }
                        }

                        // Unlike HandleLoadingGenSummary, the reply's SQLs are appended without
                        // filtering on IndexIDs.
                        if (IsCurrent(aSet) && TCommon.HasElement(aSet.Gens) && TCommon.HasElement(aSet.Gens[0].SQLs) && CurrentIndex != null && TCommon.HasElement(aSet.Gens[0].Indexes) && IsCurrentIndex(aSet.Gens[0].Indexes[0]))
                        {
                            CurrentIndex.SQLs = CurrentIndex.SQLs ?? new WorkloadSQLs();

                            HandleCreateAllExtraColumns(aSet.Gens[0].SQLs[0], CurrentSet.CollectCriteria.Source);

                            CurrentIndex.SQLs.AddRange(aSet.Gens[0].SQLs);
                            this.RefreshSQLs();
                            RestoreFocusFromBreadcrumb(gridViewSQL);
                        }
                    }
                    break;
                case ReturnType.ExecutionStatistic:
                    // Existing indexes are read only for a reply about the current index. The
                    // data-type fix and the best-fit below run for every ExecutionStatistic pass.
                    if (IsCurrent(aSet) && TCommon.HasElement(aSet.Gens) && IsCurrentGen(aSet.Gens[0]) && TCommon.HasElement(aSet.Gens[0].Indexes) && IsCurrentIndex(aSet.Gens[0].Indexes[0]))
                    {
                        ExistingIndex();
                    }
                    if (CurrentSet.SQLs != null)
                    {
                        // Converts the set's SQL values to the types expected for its collect
                        // source, then makes the grid re-read its data.
                        TWorkloadGridCommon.FixWorkloadSQLsDataType(ref CurrentSet.SQLs, CurrentSet.CollectCriteria.Source);
                        this.gridSQL.RefreshDataSource();
                    }
                    BestFitOtherIndexColumns();
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Builds the columns at most once per cleared list. The multiversion layout is loaded
        /// right afterwards because saved order and visibility can only apply to columns that
        /// already exist.
        /// </summary>
        private void HandleCreateAllExtraColumns(Oracle.SQLWorkload.WorkloadSQL aSQL,
            Quest.Tuning.SQLWorkload.CollectSource aSource)
        {
            if (FExtraColumns.Count == 0 && aSQL != null)
            {
                CreateAllExtraColumns(aSQL, aSource);
                LoadMultiversionLayout();
            }
        }

        /// <summary>
        /// The values follow the table's column order. For example, schema S, table T and columns
        /// "A, B" become "S.T" and "(A, B)". Uniqueness stays empty for recommended indexes.
        /// Because the table's columns hold strings, the category is compared elsewhere through
        /// ToString().
        /// </summary>
        private void AddOtherRecommendedIndex(RecommendedIndex aOtherIndex)
        {
            // A page shown again gets the table's indexes both from the detail load and from the summary's own load.
            if (FOtherRecommendedIndexList.ContainsKey(aOtherIndex.ID))
                return;
            dtOtherIndexTable.Rows.Add(new object[]{IndexCategory.OtherRecommended,
                aOtherIndex.ID,
                aOtherIndex.Name, string.Format("{0}.{1}", aOtherIndex.TableSchema, aOtherIndex.TableName),
                string.Format("({0})", aOtherIndex.ColumnsString), aOtherIndex.IndexTypeString, ""});
            // Stored only after the row is added, which keeps the dictionary and the
            // OtherRecommended rows in step.
            FOtherRecommendedIndexList.Store(aOtherIndex);
        }

        /// <summary>
        /// BestFitColumns sizes each column to its content; each column then gets 10 extra pixels,
        /// so a best-fit width of 80 becomes 90.
        /// </summary>
        private void BestFitOtherIndexColumns()
        {
            this.grdViewOtherIndexInformation.BestFitColumns();
            foreach (GridColumn lColumn in this.grdViewOtherIndexInformation.Columns)
            {
                lColumn.Width = lColumn.Width + 10;
            }
        }

        /// <summary>
        /// A null NewSet means the page is being emptied. Clearing now saves the multiversion
        /// layout while the extra columns are still in the view, before the data source reset wipes
        /// them.
        /// </summary>
        private void ucUIAGenDetailIndexMidUI_OnSetChanging(object sender, CurrentSetChangeEventArgs e)
        {
            if (e.NewSet == null)
            {
                ClearAllExtraColumns(); //this is on setchanging, in order to save the multiversion layout (mainly the column order, visibility) before the grid view get cleared completely when resetting the grid data source
            }
        }

        /// <summary>
        /// After the base class switches sets, the grid layout for the new set's collect source is
        /// applied; nothing is loaded when the set becomes null.
        /// </summary>
        protected override void CurrentSetChanged(CurrentSetChangeEventArgs aChangeInfo)
        {
            base.CurrentSetChanged(aChangeInfo);
            if (aChangeInfo.NewSet != null)
                LoadMultiversionLayout();
        }

        /// <summary>
        /// Adds one column per key in three places, in this order: ActualStatList.Total,
        /// SQLInfoList and SQLKeyList. Each column type comes from the per-source statistic
        /// metadata for that key. A null dictionary adds no columns.
        /// </summary>
        private void CreateAllExtraColumns(Oracle.SQLWorkload.WorkloadSQL aSQL,
            Quest.Tuning.SQLWorkload.CollectSource aSource)
        {
            if (FExtraColumns.Count == 0)
            {
                //create SQLStat_ActualStatList columns
                if (aSQL.ActualStatList != null)
                {
                    // Only the Total dictionary of ActualStatList becomes columns, and
                    // CustomUnboundColumnData reads from the same Total.
                    foreach (KeyValuePair<string, double> item in aSQL.ActualStatList.Total)
                    {
                        DevExpress.Data.UnboundColumnType lUnboundType =
                            TWorkloadGridCommon.GetCorrespondingUnboundedType(TWorkloadGridCommon.SQLStatColumnName.Instance.GetColType(aSource, item.Key));
                        CreateExtraColumn(C_SQLStat_ActualStatList, item.Key, lUnboundType, aSource);
                    }
                }

                // create SQLInfo columns
                if (aSQL.SQLInfoList != null)
                {
                    foreach (KeyValuePair<string, object> lObject in aSQL.SQLInfoList)
                    {
                        DevExpress.Data.UnboundColumnType lUnboundType =
                            TWorkloadGridCommon.GetCorrespondingUnboundedType(TWorkloadGridCommon.SQLStatColumnName.Instance.GetColType(aSource, lObject.Key));
                        CreateExtraColumn(C_SQLStat_SQLInfoList, lObject.Key, lUnboundType, aSource);
                    }
                }

                //create Key columns
                if (aSQL.SQLKeyList != null)
                {
                    foreach (KeyValuePair<string, object> lObject in aSQL.SQLKeyList)
                    {
                        DevExpress.Data.UnboundColumnType lUnboundType =
                            TWorkloadGridCommon.GetCorrespondingUnboundedType(TWorkloadGridCommon.SQLStatColumnName.Instance.GetColType(aSource, lObject.Key));
                        CreateExtraColumn(C_SQLStat_SQLKeyList, lObject.Key, lUnboundType, aSource);
                    }
                }
            }
        }

        /// <summary>
        /// Creates one unbound column. The dictionary key is kept in UnboundExpression and the
        /// source dictionary in Tag, and CustomUnboundColumnData reads both back. The caption comes
        /// from the per-source display name.
        /// </summary>
        private void CreateExtraColumn(string aSourceList, string aFieldName, DevExpress.Data.UnboundColumnType aColType,
            Quest.Tuning.SQLWorkload.CollectSource aSource)
        {
            GridColumn lColumn = new GridColumn();
            // For example, list "SQLInfoList" and key "Module" give the name
            // "Unbound_SQLInfoListModule". FieldName equals Name, so the column matches no
            // property of WorkloadSQL and its data comes from the unbound event.
            lColumn.Name = string.Format("Unbound_{0}{1}", aSourceList, aFieldName);
            lColumn.FieldName = lColumn.Name;
            lColumn.Caption = TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(aSource, aFieldName);
            lColumn.UnboundExpression = aFieldName;
            lColumn.UnboundType = aColType;
            lColumn.Tag = aSourceList;
            TWorkloadGridCommon.SetColumnDisplayStringAccordingToUnboundedType(aColType, ref lColumn);
            this.gridViewSQL.Columns.Add(lColumn);
            // Recorded so ClearAllExtraColumns can later remove and dispose exactly these columns.
            this.FExtraColumns.Add(lColumn);
        }

        /// <summary>
        /// Adds one Existing row for each index the database reports on the current table. Refresh
        /// repaints the control at once, before the blocking queries. Nothing happens without a
        /// current set and index or without a live connection.
        /// </summary>
        private void ExistingIndex()
        {
            this.Refresh();

            if (CurrentSet != null && CurrentIndex != null && IsConnected(this.CurrentSet.ConnectionProfile))
            {
                using (TScanDBAccessHelper lDBHelper = new TScanDBAccessHelper(this.CurrentSet.ConnectionProfile))
                {
                    // Two queries run per call: all indexes of the table, and all index columns of
                    // the table. The nested loops below match them by owner and index name,
                    // keeping the column query's row order.
                    using (System.Data.DataTable lExistingIndex = lDBHelper.GetTableAllIndexes(CurrentIndex.TableName, CurrentIndex.TableSchema))
                    {
                        using (System.Data.DataTable lIndexColumns = lDBHelper.GetTableColumnsOfIndex(CurrentIndex.TableName, CurrentIndex.TableSchema))
                        {
                            for (int lExistingIndexRow = 0; lExistingIndexRow < lExistingIndex.Rows.Count; lExistingIndexRow++)
                            {
                                string lExistingIndexSchema = (string)lExistingIndex.Rows[lExistingIndexRow]["OWNER"];
                                string lExistingIndexName = (string)lExistingIndex.Rows[lExistingIndexRow]["INDEX_NAME"];
                                List<string> lExistingIndexColumns = new List<string>();

                                for (int lExistingIndexColumnRow = 0; lExistingIndexColumnRow < lIndexColumns.Rows.Count; lExistingIndexColumnRow++)
                                {
                                    System.Data.DataRow lDataRow = lIndexColumns.Rows[lExistingIndexColumnRow];
                                    if (object.Equals(lExistingIndexSchema, lDataRow["INDEX_OWNER"]) && object.Equals(lExistingIndexName, lDataRow["INDEX_NAME"]))
                                    {
                                        string lColumnName = ((string)lDataRow["COLUMN_NAME"]);
                                        // Column names starting with SYS_ are the hidden columns
                                        // Oracle uses for function-based indexes. The real
                                        // expression is fetched by index and column position, and
                                        // if none comes back the SYS_ name is kept.
                                        if (lColumnName.StartsWith("SYS_"))
                                        {
                                            System.Data.DataTable lFunctionalIndex = lDBHelper.GetFunctionalIndexExpression(lExistingIndexSchema, lExistingIndexName, (int)(decimal)lDataRow["COLUMN_POSITION"]);
                                            if (lFunctionalIndex != null && lFunctionalIndex.Rows.Count > 0)
                                            {
                                                lColumnName = (string)lFunctionalIndex.Rows[0]["COLUMN_EXPRESSION"];
                                            }
                                        }
                                        // Any value other than "ASC" marks the column descending.
                                        // For example, rows A ASC and a SYS_ column with
                                        // expression UPPER(B) DESC give "(A, UPPER(B) DESC)".
                                        if ((string)lIndexColumns.Rows[lExistingIndexColumnRow]["DESCEND"] != "ASC")
                                            lColumnName += " DESC";
                                        lExistingIndexColumns.Add(lColumnName);
                                    }
                                }

                                // Existing indexes have no recommendation ID, so the name also
                                // fills the ID column; NavigateToOtherIndexDetail never looks up
                                // Existing rows.
                                this.dtOtherIndexTable.Rows.Add(new object[]{
                            IndexCategory.Existing, lExistingIndexName, lExistingIndexName,
                                string.Format( "{0}.{1}", lExistingIndexSchema, lExistingIndex.Rows[lExistingIndexRow]["TABLE_NAME"].ToString()), 
                                string.Format("({0})", SQLWorkloadString.ConcatElement(lExistingIndexColumns, ", ")),
                            this.IndexTypeString(lExistingIndex.Rows[lExistingIndexRow]["INDEX_TYPE"].ToString()), this.UniquenessString(lExistingIndex.Rows[lExistingIndexRow]["UNIQUENESS"].ToString()) });
                            }
                        }
                    }
                }
                // Column widths are refit after the rows are added so they fit the new content.
                BestFitOtherIndexColumns();
            }
        }

        /// <summary>
        /// Maps the data dictionary's UNIQUENESS value to display text; any other value shows as
        /// empty.
        /// </summary>
        private string UniquenessString(string s)
        {
            switch (s)
            {
                case "NONUNIQUE": return rcUIA.NonUnique;
                case "UNIQUE": return rcUIA.Unique;
                default: return "";
            }
        }

        /// <summary>
        /// Function-based variants are folded into their base type, so "FUNCTION-BASED BITMAP"
        /// shows the same text as "BITMAP"; any other value is shown as the database returned it.
        /// </summary>
        private string IndexTypeString(string s)
        {
            switch (s)
            {
                case "NORMAL":
                case "FUNCTION-BASED NORMAL":
                    return rcUIA.Normal;
                case "BITMAP":
                case "FUNCTION-BASED BITMAP":
                    return rcUIA.Bitmap;
                case "DOMAIN":
                case "FUNCTION-BASED DOMAIN":
                    return rcUIA.Domain;
                default: return s;
            }
        }

        /// <summary>
        /// Binds the grid to the current index's own SQL list, so SQLs stored into that list appear
        /// after the next refresh. With no current index the grid is emptied. The window titles are
        /// updated as well.
        /// </summary>
        private void RefreshSQLs()
        {
            if (CurrentIndex != null)
                this.gridSQL.DataSource = CurrentIndex.SQLs;
            else
                this.gridSQL.DataSource = null;

            this.gridSQL.RefreshDataSource();
            this.UpdateDockName();
        }

        /// <summary>
        /// The table window names the current index's schema and table. The SQL window shows the
        /// number of SQLIDs when it is above zero, for example 3 gives the count form with 3, and
        /// otherwise the plain title. Titles are left unchanged when there is no current index.
        /// </summary>
        private void UpdateDockName()
        {
            if (CurrentIndex != null)
            {
                this.tlwTable.Text = string.Format(rcUIA.OtherTableIndexes01, CurrentIndex.TableSchema, CurrentIndex.TableName);
                if (SQLWorkloadUtil.GetElementCount(CurrentIndex.SQLIDs) > 0)
                    this.tlwSQL.Text = string.Format(rcUIA.EstimatedResourceReductionFor0ImpactedSQL, SQLWorkloadUtil.GetElementCount(CurrentIndex.SQLIDs));
                else
                    this.tlwSQL.Text = rcUIA.EstimatedResourceReduction;
            }
        }

        /// <summary>
        /// Prepares for a new index before LoadContent: the page is cleared, and the outgoing index
        /// drops its SQL list so it does not keep stale rows. A null aIndex keeps the previous
        /// index.
        /// </summary>
        public void Set(Gen aGen, Oracle.SQLWorkload.RecommendedIndex aIndex)
        {
            this.Clear();
            CurrentGen = aGen;
            if (CurrentIndex != null)
                CurrentIndex.SQLs = null;
            this.gridSQL.DataSource = null;
            this.gridSQL.RefreshDataSource();
            CurrentIndex = aIndex ?? CurrentIndex;
        }

        /// <summary>
        /// Builds a request holding only ID copies of the current set, generation and index, and
        /// sends it to the summary control, which returns the loaded Gen. The try/finally ends the
        /// loading state even if a pass throws. Endisable runs in every case, including when there
        /// is no current index. CurrentSet and CurrentGen must be set whenever CurrentIndex is.
        /// </summary>
        public void LoadContent()
        {
            this.Clear();

            if (CurrentIndex != null)
            {
                Set lSet = CurrentSet.IDCopy();
                Gen lGen = CurrentGen.IDCopy();
                Oracle.SQLWorkload.RecommendedIndex lIndex = CurrentIndex.IDCopy();
                lSet.Gens = new Gens();
                lSet.Gens.Add(lGen);
                lGen.Indexes = new Oracle.SQLWorkload.RecommendedIndexes();
                lGen.Indexes.Add(lIndex);

                this.BeginLoadingMainList();
                try
                {
                    lGen = (Gen)this.BaseExecuteUIToUI(UIToUI.LoadGenIndexDetail, UIAControl.GenDetailSummary, lSet);
                    // The request's generation is replaced by the reply, so every pass below sees
                    // the loaded data wrapped in the same set.
                    lSet.Gens.Clear();
                    lSet.Gens.Add(lGen);
                    // Order matters: the table is bound first, content is added next, and existing
                    // indexes and the final best-fit come last so the widths cover every row.
                    ReturnLoadGenIndexDetail(ReturnType.Other, lSet);
                    ReturnLoadGenIndexDetail(ReturnType.CurrentInfo, lSet);
                    ReturnLoadGenIndexDetail(ReturnType.ExecutionStatistic, lSet);
                }
                finally
                {
                    this.EndLoadingMainList();
                }
            }
            this.Endisable();
        }

        /// <summary>
        /// Saves the dock arrangement and then the SQL grid layout for the current collect source.
        /// </summary>
        public void SaveLayout()
        {
            SaveLoadLayout.SaveDockManager(this.dockManager1, Z_Layout_Dock);
            SaveMultiversionLayout();
        }

        /// <summary>
        /// UpdateDockName runs last so the titles show the current index after the dock layout has
        /// been applied.
        /// </summary>
        public void LoadLayout()
        {
            SaveLoadLayout.LoadDockManager(Common.TOracleCommon.rsLayoutsRM, this.dockManager1, Z_Layout_Dock);
            LoadMultiversionLayout();
            UpdateDockName();
        }

        /// <summary>
        /// Static, so it can run with no instance. It deletes the dock file and every per-source
        /// grid file without touching any live grid.
        /// </summary>
        public static void ResetLayout()
        {
            SaveLoadLayout.DeleteLayout(Z_Layout_Dock);
            SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_AWR);
            SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_AWR_Multiversion);
            SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_PA);
            SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_PA_Multiversion);
            SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_SQLArea);
            SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_SQLArea_Multiversion);
            SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_Manual);
            SaveLoadLayout.DeleteLayout(Z_Layout_SQLGrid_Manual_Multiversion);
        }

        /// <summary>
        /// Picks the file pair for the current collect source; other sources, or a set without
        /// criteria, save nothing.
        /// </summary>
        public void SaveMultiversionLayout()
        {
            if (CurrentSet != null && CurrentSet.CollectCriteria != null)
            {
                switch (CurrentSet.CollectCriteria.Source)
                {
                    case CollectSource.AWR:
                        SaveLoadLayout.SaveGridViewAndMultiversionLayout(this.gridViewSQL, Z_Layout_SQLGrid_AWR, Z_Layout_SQLGrid_AWR_Multiversion);
                        break;
                    case CollectSource.PA:
                        SaveLoadLayout.SaveGridViewAndMultiversionLayout(this.gridViewSQL, Z_Layout_SQLGrid_PA, Z_Layout_SQLGrid_PA_Multiversion);
                        break;
                    case CollectSource.SQLArea:
                        SaveLoadLayout.SaveGridViewAndMultiversionLayout(this.gridViewSQL, Z_Layout_SQLGrid_SQLArea, Z_Layout_SQLGrid_SQLArea_Multiversion);
                        break;
                    case CollectSource.Manual:
                        SaveLoadLayout.SaveGridViewAndMultiversionLayout(this.gridViewSQL, Z_Layout_SQLGrid_Manual, Z_Layout_SQLGrid_Manual_Multiversion);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Picks the file pair for the current collect source. Then, for every source, the
        /// elapsed-time column is shown or hidden by ShowHideColumnFor12c at the slot after the CPU
        /// column; for example, CPU at visible index 7 places it at 8.
        /// </summary>
        public void LoadMultiversionLayout()
        {
            if (CurrentSet != null && CurrentSet.CollectCriteria != null)
            {
                switch (CurrentSet.CollectCriteria.Source)
                {
                    case CollectSource.AWR:
                        SaveLoadLayout.LoadGridViewAndMultiversionLayout(Common.TOracleCommon.rsLayoutsRM, this.gridViewSQL, Z_Layout_SQLGrid_AWR, Z_Layout_SQLGrid_AWR_Multiversion);
                        break;
                    case CollectSource.PA:
                        SaveLoadLayout.LoadGridViewAndMultiversionLayout(Common.TOracleCommon.rsLayoutsRM, this.gridViewSQL, Z_Layout_SQLGrid_PA, Z_Layout_SQLGrid_PA_Multiversion);
                        break;
                    case CollectSource.SQLArea:
                        SaveLoadLayout.LoadGridViewAndMultiversionLayout(Common.TOracleCommon.rsLayoutsRM, this.gridViewSQL, Z_Layout_SQLGrid_SQLArea, Z_Layout_SQLGrid_SQLArea_Multiversion);
                        break;
                    case CollectSource.Manual:
                        SaveLoadLayout.LoadGridViewAndMultiversionLayout(Common.TOracleCommon.rsLayoutsRM, this.gridViewSQL, Z_Layout_SQLGrid_Manual, Z_Layout_SQLGrid_Manual_Multiversion);
                        break;
                }

                UIAGenDetailMidLvl.ShowHideColumnFor12c(CurrentSet, grdColEstimatedElapsedTime, false, grdColEstimatedCPU.VisibleIndex + 1);
            }
        }

        #endregion

        /// <summary>
        /// Unbinds both grids and empties the other-index table and dictionary together. The extra
        /// columns and the index summary text are left as they are.
        /// </summary>
        public void Clear()
        {
            this.gridSQL.DataSource = null;
            this.gridSQL.RefreshDataSource();
            this.grdOtherIndexInformation.DataSource = null;
            this.dtOtherIndexTable.Rows.Clear();
            FOtherRecommendedIndexList.Clear();
        }

        /// <summary>
        /// Does nothing when no extra columns exist, so repeated calls cannot overwrite the saved
        /// layout with a column-less one. Otherwise it saves the layout while the columns are still
        /// shown, removes them all from the view, disposes them and empties the list so the next
        /// load rebuilds them.
        /// </summary>
        private void ClearAllExtraColumns()
        {
            if (FExtraColumns.Count != 0)
            {
                SaveMultiversionLayout();        //always save multiversion, no need to check if multiversion or not

                foreach (GridColumn lColumn in FExtraColumns)
                {
                    gridViewSQL.Columns.Remove(lColumn);
                }
                foreach (GridColumn lColumn in FExtraColumns)
                {
                    lColumn.Dispose();
                }
                FExtraColumns.Clear();
            }
        }

        /// <summary>
        /// The SQL name is drawn as a link. The four estimate columns draw a comparison bar for
        /// double values, highlighted on the focused row. ActualStatList columns show nothing for
        /// null or negative values; for example, -1 is blanked while 0 is still shown.
        /// </summary>
        private void gridViewSQL_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (IsNavigateColumn(e.Column))
            {
                SQLWorkloadDraw.DrawNavigateColumn(this.gridViewSQL, e);
            }
            if (e.Column == grdColEstimatedCost || e.Column == grdColEstimatedCPU || e.Column == grdColEstimatedElapsedTime || e.Column == grdColEstimatedIO)
            {
                if (e.CellValue != null && e.CellValue is Double)
                {
                    UIAUtil.ImplementSQLStatisticCompareBar(this.gridSQL, e, (Double)e.CellValue, e.RowHandle == this.gridViewSQL.FocusedRowHandle);
                }
            }
            if (e.Column.Tag != null && e.Column.Tag.ToString().Equals(C_SQLStat_ActualStatList))
            {
                if (e.CellValue == null)
                {
                    e.DisplayText = string.Empty;
                    return;
                }

                if (DisplayFormat.ParseDouble(e.CellValue.ToString()) < 0)
                {
                    e.DisplayText = string.Empty;
                }
            }
        }

        /// <summary>
        /// Only the SQL name column leads to SQL detail, and mouse, keyboard and automation paths
        /// all share this test.
        /// </summary>
        private bool IsNavigateColumn(GridColumn gc)
        {
            return gc == this.grdColSQLName;
        }

        /// <summary>
        /// Changes the cursor only when the mouse is over some part of the grid; over empty space
        /// the cursor is left unchanged.
        /// </summary>
        private void gridViewSQL_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridHitInfo hitInfo = UIAUtil.HitInfo(sender as GridView, System.Windows.Forms.Control.MousePosition);
            if (hitInfo.HitTest != GridHitTest.None)
                DecideCursor(this.gridViewSQL.GridControl, IsNavigateColumn(hitInfo.Column));
        }

        /// <summary>
        /// Any left click inside a row is forwarded; NavigateToSQLDetail itself ignores columns
        /// other than the SQL name.
        /// </summary>
        private void gridViewSQL_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                GridHitInfo hitInfo = UIAUtil.HitInfo(gridViewSQL, System.Windows.Forms.Control.MousePosition);
                if (hitInfo.InRow)
                {
                    this.NavigateToSQLDetail(hitInfo.RowHandle, hitInfo.Column);
                }
            }
        }

        /// <summary>
        /// Space on a focused SQL-name cell of a data row opens SQL detail, matching a left click;
        /// group rows are skipped.
        /// </summary>
        private void gridViewSQL_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Modifiers == System.Windows.Forms.Keys.None)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Space)
                {
                    if (IsNavigateColumn(this.gridViewSQL.FocusedColumn))
                    {
                        if (this.gridViewSQL.IsDataRow(this.gridViewSQL.FocusedRowHandle))
                        {
                            this.NavigateToSQLDetail(this.gridViewSQL.FocusedRowHandle, this.gridViewSQL.FocusedColumn);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The breadcrumb records the current focus before navigating, and every SQL of the current
        /// index is passed as a sibling so the detail page can step between them.
        /// </summary>
        private void NavigateToSQLDetail(int aRowHandle, DevExpress.XtraGrid.Columns.GridColumn aColumn)
        {
            WorkloadSQL lSQL = gridViewSQL.GetRow(aRowHandle) as WorkloadSQL;
            if (IsNavigateColumn(aColumn) && CurrentIndex != null)
            {
                this.UpdateFocusToCurrentBreadcrumb(gridViewSQL);
                this.BreadcrumbNavigate(lSQL.CollectedSQLName,
                    new BreadcrumbTag(UIAControl.GenDetailSQL, lSQL, BreadCrumbItemSourceType.SQL),
                    this.ToSiblings(CurrentIndex.SQLs), true);
            }
        }

        /// <summary>
        /// Runs when the connect link is used. After a successful connection the existing indexes
        /// are loaded and the panels are updated. Handled is set in every case so the hyperlink's
        /// default open action never runs.
        /// </summary>
        private void hypConnect_OpenLink(object sender, OpenLinkEventArgs e)
        {
            if (CheckConnection(CurrentSet.ConnectionProfile))
            {
                this.ExistingIndex();
                this.Endisable();
            }
            e.Handled = true;
        }

        /// <summary>
        /// Clears the editor, then fills an RTF template. The index name and type go on their own
        /// lines, then schema.table with the table in bold, then the column list in parentheses on
        /// an indented line.
        /// </summary>
        private void SetIndexInformation(string aIndexName, string aTableSchema, string aTableName,
            string aIndexColumnString, string aIndexTypeString)
        {
            edtIndexInformation.ClearWithRtf();
            edtIndexInformation.RtfFormatWithLinkSupportUnicode(@"{\rtf1\ansi\ansicpg1252\deff0\deflang1033\deflangfe2052{\fonttbl{\f0\fswiss\fprq2\fcharset0 Tahoma;}}{\colortbl ;\red31\green73\blue125;\red84\green141\blue226;}\viewkind4\uc1\pard\sa50\cf1\f0\fs16\{0\}\par\{4\}\b\par\b0\{1\}.\b\{2\}\b0\par\pard\li270\sa50 (\cf2\b\{3\}\cf1\b0 )\par}",
             aIndexName, aTableSchema, aTableName, aIndexColumnString, aIndexTypeString);
        }

        /// <summary>
        /// Group values are category names stored as strings. They are mapped to localized
        /// captions, and any other value keeps its default text.
        /// </summary>
        private void grdViewOtherIndexInformation_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo gInfo = e.Info as GridGroupRowInfo;
            if (gInfo == null) return;
            if (gInfo.Column == this.grdColIndexCategory)
            {
                if (gInfo.EditValue.ToString() == IndexCategory.OtherRecommended.ToString())
                    gInfo.GroupText = rcUIA.OtherRecommendedIndexes;
                else
                    if (gInfo.EditValue.ToString() == IndexCategory.Existing.ToString())
                    gInfo.GroupText = rcUIA.Existing;
            }
        }

        /// <summary>
        /// The connect prompt appears only when the set names a connection profile that is not
        /// connected; with no set or an empty profile, the index list stays visible. The
        /// placeholder replaces the grid whenever the table has no rows, for example before
        /// existing indexes are loaded.
        /// </summary>
        public override void Endisable()
        {
            bool lIsNotConnected = CurrentSet != null && !string.IsNullOrEmpty(CurrentSet.ConnectionProfile)
                && !UIAGenDetailMidLvl.IsConnected(CurrentSet.ConnectionProfile);
            this.pnlConnect.Visible = lIsNotConnected;
            this.pnlOtherIndex.Visible = !lIsNotConnected;

            if (this.dtOtherIndexTable.Rows.Count == 0)
            {
                this.pnlNoOtherTableIndex.Visible = true;
                this.grdOtherIndexInformation.Visible = false;
            }
            else
            {
                this.pnlNoOtherTableIndex.Visible = false;
                this.grdOtherIndexInformation.Visible = true;
            }
        }

        /// <summary>
        /// Uses the shared popup menu at the mouse position; the two false arguments are passed
        /// unchanged to the helper.
        /// </summary>
        private void gridViewSQL_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenu1, System.Windows.Forms.Control.MousePosition, false, false);
        }

        #region Navigate
        /// <summary>
        /// Only a left click on the index-name cell of a row is forwarded; Existing rows are
        /// filtered out in NavigateToOtherIndexDetail.
        /// </summary>
        private void grdViewOtherIndexInformation_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                GridHitInfo hitInfo = UIAUtil.HitInfo(this.grdViewOtherIndexInformation, System.Windows.Forms.Control.MousePosition);
                if (hitInfo.InRow && hitInfo.Column == this.grdColIndexName)
                {
                    this.NavigateToOtherIndexDetail(hitInfo.RowHandle);
                }
            }
        }

        /// <summary>
        /// Space on a focused index-name cell of a data row matches a left click.
        /// </summary>
        private void grdViewOtherIndexInformation_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Modifiers == System.Windows.Forms.Keys.None)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Space)
                {
                    if (this.grdViewOtherIndexInformation.FocusedColumn == this.grdColIndexName)
                    {
                        if (this.grdViewOtherIndexInformation.IsDataRow(this.grdViewOtherIndexInformation.FocusedRowHandle))
                        {
                            this.NavigateToOtherIndexDetail(this.grdViewOtherIndexInformation.FocusedRowHandle);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only OtherRecommended rows navigate, because only they have a RecommendedIndex in the
        /// dictionary. The row's ID cell is looked up there, and all other recommended indexes
        /// become the breadcrumb siblings.
        /// </summary>
        private void NavigateToOtherIndexDetail(int aRowHandle)
        {
            object lIndexCategory = this.grdViewOtherIndexInformation.GetRowCellValue(aRowHandle, this.grdColIndexCategory);
            if (lIndexCategory != null)
            {
                if (lIndexCategory.ToString() == IndexCategory.OtherRecommended.ToString())
                {
                    this.UpdateFocusToCurrentBreadcrumb(grdViewOtherIndexInformation);
                    RecommendedIndex lIndex = new RecommendedIndex();
                    object lIndexID = this.grdViewOtherIndexInformation.GetRowCellValue(aRowHandle, this.grdColIndexID);
                    FOtherRecommendedIndexList.TryGetValue(lIndexID.ToString(), out lIndex);
                    this.BreadcrumbNavigate(lIndex.Name, new BreadcrumbTag(UIAControl.GenDetailIndex, lIndex, BreadCrumbItemSourceType.OtherRecommandedIndex),
                        this.ToSiblings(FOtherRecommendedIndexList), true);
                }
            }
        }

        /// <summary>
        /// Raised only for unbound columns, which here are the extra columns, each tagged with its
        /// source dictionary. The value is looked up by the key held in UnboundExpression.
        /// </summary>
        private void gridViewSQL_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            WorkloadSQL lSQL = e.Row as WorkloadSQL;
            if (lSQL != null)
            {
                if (e.Column.Tag.ToString().Equals(C_SQLStat_ActualStatList))
                {
                    e.Value = lSQL.ActualStatList.Total[e.Column.UnboundExpression];
                }
                else if (e.Column.Tag.ToString().Equals(C_SQLStat_SQLInfoList))
                {
                    e.Value = lSQL.SQLInfoList[e.Column.UnboundExpression];
                }
                else if (e.Column.Tag.ToString().Equals(C_SQLStat_SQLKeyList))
                {
                    e.Value = lSQL.SQLKeyList[e.Column.UnboundExpression];
                }
            }
        }

        /// <summary>
        /// Together with the hidden expand buttons and AutoExpandAllGroups, this keeps both
        /// category groups always open.
        /// </summary>
        private void grdViewOtherIndexInformation_GroupRowCollapsing(object sender, RowAllowEventArgs e)
        {
            e.Allow = false; //disable the group row collapsing
        }

        #endregion
        #region BreadCrumb
        /// <summary>
        /// Siblings for the breadcrumb are the current index's SQLs, or an empty list when no index
        /// is chosen.
        /// </summary>
        public override BreadCrumbItemCollection GetMainListForBreadCrumb()
        {
            return ToSiblings(CurrentIndex != null ? CurrentIndex.SQLs : new WorkloadSQLs());
        }

        #endregion

        /// <summary>
        /// Index names are drawn as links only where navigation works, meaning every row whose
        /// category is not Existing.
        /// </summary>
        private void grdViewOtherIndexInformation_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == this.grdColIndexName)
            {
                object lIndexCategory = this.grdViewOtherIndexInformation.GetRowCellValue(e.RowHandle, "IndexCategory");
                if (lIndexCategory != null)
                {
                    if (!lIndexCategory.ToString().Equals(IndexCategory.Existing.ToString()))
                    {
                        SQLWorkloadDraw.DrawNavigateColumn(this.grdViewOtherIndexInformation, e);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the hand cursor only over index names of non-Existing rows; the stored category
        /// string is compared with the enum name. Elsewhere the default cursor returns.
        /// </summary>
        private void grdViewOtherIndexInformation_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridHitInfo hitInfo = UIAUtil.HitInfo(sender as GridView, System.Windows.Forms.Control.MousePosition);
            if (hitInfo.HitTest != GridHitTest.None && hitInfo.Column == this.grdColIndexName)
            {
                object lIndexCategoryValue = this.grdViewOtherIndexInformation.GetRowCellValue(hitInfo.RowHandle, "IndexCategory");
                DecideCursor(this.grdViewOtherIndexInformation.GridControl, !IndexCategory.Existing.ToString().Equals(lIndexCategoryValue));
            }
            else
            {
                DecideCursor(this.grdViewOtherIndexInformation.GridControl, false);
            }
        }

        /// <summary>
        /// Resets the cursor, since no MouseMove arrives after the pointer leaves the grid.
        /// </summary>
        private void grdViewOtherIndexInformation_MouseLeave(object sender, EventArgs e)
        {
            DecideCursor(this.grdViewOtherIndexInformation.GridControl, false);
        }

        /// <summary>
        /// Group rows are 28 pixels high; data rows keep the height the grid calculates.
        /// </summary>
        private void grdViewOtherIndexInformation_CalcRowHeight(object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e)
        {
            if (this.grdViewOtherIndexInformation.IsGroupRow(e.RowHandle))
            {
                e.RowHeight = 28;
            }
        }

        /// <summary>
        /// Automation entry point for the SQL grid. "ViewDetail" opens the row through the SQL name
        /// column so the navigate-column test passes, and negative row handles are ignored. Any
        /// other action raises a warning.
        /// </summary>
        private void gridSQL_QA_FireActionEvent(int aRowHandle, int aColumnIndex, string aAction)
        {
            switch (aAction)
            {
                case "ViewDetail":
                    {
                        if (aRowHandle >= 0)
                        {
                            this.NavigateToSQLDetail(aRowHandle, this.grdColSQLName);
                        }
                        break;
                    }
                default:
                    {
                        ShowMessage.Warning(string.Format(rcUIA.GridSQL_QA_FireActionEventDidnotSupportAction0, aAction), System.Windows.Forms.MessageBoxButtons.OK);
                        break;
                    }
            }
        }

        /// <summary>
        /// Same as the SQL grid's automation handler, but it opens the other-index row, so Existing
        /// rows still do nothing.
        /// </summary>
        private void grdOtherIndexInformation_QA_FireActionEvent(int aRowHandle, int aColumnIndex, string aAction)
        {
            switch (aAction)
            {
                case "ViewDetail":
                    {
                        if (aRowHandle >= 0)
                        {
                            this.NavigateToOtherIndexDetail(aRowHandle);
                        }
                        break;
                    }
                default:
                    {
                        ShowMessage.Warning(string.Format(rcUIA.GrdOtherIndexInformation_QA_FireActionEventDidnotSupportAction0, aAction), System.Windows.Forms.MessageBoxButtons.OK);
                        break;
                    }
            }
        }

        /// <summary>
        /// The SQL name column sorts by the numeric CollectedSQLID instead of the text. For
        /// example, IDs "2" and "10" give 2 - 10 = -8, so 2 comes first, whereas text order would
        /// put "10" first.
        /// </summary>
        private void gridViewSQL_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            WorkloadSQL lRowObject1 = e.RowObject1 as WorkloadSQL;
            WorkloadSQL lRowObject2 = e.RowObject2 as WorkloadSQL;
            if (e.Column == grdColSQLName)
            {
                e.Handled = true;
                e.Result = int.Parse(lRowObject1.CollectedSQLID) - int.Parse(lRowObject2.CollectedSQLID);
            }
        }

        /// <summary>
        /// Null values keep the default text. SQL types use the Oracle display text. Columns whose
        /// FieldName ends with "Type of Source" (extra columns get their key at the end of the
        /// name) try the scan-type text first; if that returns the input unchanged, the Oracle
        /// object-type text is used when it is not blank. Estimate columns show percentages, and
        /// everything else goes through ToTryParseDisplay.
        /// </summary>
        private void gridViewSQL_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value != null)
            {
                if (e.Column == this.grdColSQLType)
                {
                    if (e.Value is TSQLStatementType)
                        e.DisplayText = TOracleCommonString.ToDisplayText((TSQLStatementType)e.Value);
                }
                else if (e.Column.FieldName.EndsWith("Type of Source"))
                {
                    String lParsedValue = e.Value as String;
                    String lScanType = SQLWorkloadString.ToScanTypeDisplayText(lParsedValue);
                    if (lParsedValue == lScanType)
                    {
                        String lOracleScanType = TOracleCommonString.ToDisplayText(TOracleCommonString.ToTScannableObjectTypes(lParsedValue));
                        if (!String.IsNullOrWhiteSpace(lOracleScanType))
                            lScanType = lOracleScanType;
                    }
                    e.DisplayText = lScanType;
                }
                else if (e.Column == this.grdColEstimatedCost || e.Column == this.grdColEstimatedCPU || e.Column == this.grdColEstimatedElapsedTime || e.Column == this.grdColEstimatedIO)
                {
                    if (e.Value != null && e.Value is Double)
                    {
                        Double lDouble = (Double)e.Value;
                        e.DisplayText = SQLWorkloadString.PercentString(lDouble);
                    }
                }
                else
                {
                    e.DisplayText = DisplayFormat.ToTryParseDisplay(e.Value);
                }
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hosts three tool windows: tlwSQL keyed "Grid", tlwTable keyed "OtherIndex" and tlwIndex
        /// keyed "Index"; their arrangement is saved to the dock layout file.
        /// </summary>
        private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwTable;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwIndex;
        private ActiproSoftware.UIStudio.Dock.ToolWindow tlwSQL;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraEditors.PanelControl pnlOtherIndex;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private Quest.Tuning.Common.DevExpressGridControl gridSQL;
        private Quest.Tuning.Common.DevExpressGridView gridViewSQL;
        /// <summary>
        /// Uses a custom sort mode, so gridViewSQL_CustomColumnSort decides its order.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn grdColSQLName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColSQLType;
        private DevExpress.XtraGrid.Columns.GridColumn grdColShortSQLText;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNumOfExe;
        private DevExpress.XtraGrid.Columns.GridColumn grdColNumOfIndex;
        private DevExpress.XtraGrid.Columns.GridColumn grdColEstimatedCost;
        private DevExpress.XtraGrid.Columns.GridColumn grdColEstimatedCPU;
        private DevExpress.XtraGrid.Columns.GridColumn grdColEstimatedIO;
        private DevExpress.XtraGrid.Columns.GridColumn grdColEstimatedElapsedTime;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private Quest.Tuning.Common.SQLTextEditorCtrl sqlTextEditorFullSQLText;
        private Quest.Tuning.Common.DevExpressPopupContainerControl popupForGrid;
        /// <summary>
        /// Shown in place of pnlOtherIndex while the set's connection is down; Endisable switches
        /// the two.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pnlConnect;
        private DevExpress.XtraEditors.PanelControl panelControl5;
        private Quest.Tuning.Common.DevExpressHyperLinkEdit hypConnect;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Created in the constructor, not here, and added to panelControl2 there.
        /// </summary>
        private Quest.Tuning.Common.DevExpressRichTextEdit edtIndexInformation;
        private Quest.Tuning.Common.DevExpressGridView grdViewOtherIndexInformation;
        /// <summary>
        /// The single grouping column of the other-index grid; it is also read by name in the draw,
        /// mouse and navigation handlers.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexCategory;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexName;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexColumn;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexType;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexTable;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexID;
        private DevExpress.XtraEditors.PanelControl pnlNoOtherTableIndex;
        private DevExpress.XtraEditors.LabelControl lblNoOtherTableIndex;
        private DevExpress.XtraGrid.Columns.GridColumn grdColIndexUnique;
        private Quest.Tuning.Common.DevExpressGridControl grdOtherIndexInformation;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer3;
        private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
        private Quest.Tuning.Common.VSFlowLayoutPanel vsFlowLayoutPanel1;

        /// <summary>
        /// Sets up the docked windows, both grids and the event wiring. The other-index grid is
        /// grouped on the category column in descending order with headers hidden, so the
        /// "OtherRecommended" group sorts above "Existing". The SQL grid is read-only with
        /// multi-select.
        /// </summary>
        private void InitializeComponent()
        {
            ActiproSoftware.UIStudio.Dock.VisualStudio2005DockRenderer visualStudio2005DockRenderer1 = new ActiproSoftware.UIStudio.Dock.VisualStudio2005DockRenderer();
            ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient1 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
            ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient2 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
            ActiproSoftware.UIStudio.TabStrip.VisualStudio2005DocumentWindowTabStripRenderer visualStudio2005DocumentWindowTabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005DocumentWindowTabStripRenderer();
            ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient3 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
            ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient4 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
            ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer visualStudio2005ToolWindowTabStripRenderer1 = new ActiproSoftware.UIStudio.TabStrip.VisualStudio2005ToolWindowTabStripRenderer();
            ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient5 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
            ActiproSoftware.Drawing.MultiColorLinearGradient multiColorLinearGradient6 = new ActiproSoftware.Drawing.MultiColorLinearGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUIAGenDetailIndexMidUI));
            this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager();
            this.tlwSQL = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.popupForGrid = new Quest.Tuning.Common.DevExpressPopupContainerControl();
            this.sqlTextEditorFullSQLText = new Quest.Tuning.Common.SQLTextEditorCtrl();
            this.gridSQL = new Quest.Tuning.Common.DevExpressGridControl();
            this.gridViewSQL = new Quest.Tuning.Common.DevExpressGridView();
            this.grdColSQLName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColSQLType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColShortSQLText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.grdColNumOfExe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColNumOfIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColEstimatedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColEstimatedIO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColEstimatedCPU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColEstimatedElapsedTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tlwTable = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.pnlOtherIndex = new DevExpress.XtraEditors.PanelControl();
            this.pnlNoOtherTableIndex = new DevExpress.XtraEditors.PanelControl();
            this.lblNoOtherTableIndex = new DevExpress.XtraEditors.LabelControl();
            this.grdOtherIndexInformation = new Quest.Tuning.Common.DevExpressGridControl();
            this.grdViewOtherIndexInformation = new Quest.Tuning.Common.DevExpressGridView();
            this.grdColIndexCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexTable = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColIndexUnique = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.pnlConnect = new DevExpress.XtraEditors.PanelControl();
            this.vsFlowLayoutPanel1 = new Quest.Tuning.Common.VSFlowLayoutPanel();
            this.hypConnect = new Quest.Tuning.Common.DevExpressHyperLinkEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tlwIndex = new ActiproSoftware.UIStudio.Dock.ToolWindow();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            this.toolWindowContainer3 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.tlwSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupForGrid)).BeginInit();
            this.popupForGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.tlwTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOtherIndex)).BeginInit();
            this.pnlOtherIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNoOtherTableIndex)).BeginInit();
            this.pnlNoOtherTableIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOtherIndexInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOtherIndexInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlConnect)).BeginInit();
            this.pnlConnect.SuspendLayout();
            this.vsFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypConnect.Properties)).BeginInit();
            this.tlwIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.toolWindowContainer3.SuspendLayout();
            this.toolWindowContainer2.SuspendLayout();
            this.toolWindowContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockManager1
            // 
            multiColorLinearGradient1.Angle = 90F;
            multiColorLinearGradient1.EndColor = System.Drawing.Color.FromArgb(193, 224, 255);
            multiColorLinearGradient1.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
                new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(193, 224, 255), 0.5F)};
            multiColorLinearGradient1.StartColor = System.Drawing.Color.FromArgb(193, 224, 255);
            visualStudio2005DockRenderer1.DockContainerTitleBarButtonHotBackgroundFill = multiColorLinearGradient1;
            multiColorLinearGradient2.Angle = 90F;
            multiColorLinearGradient2.EndColor = System.Drawing.Color.FromArgb(163, 209, 255);
            multiColorLinearGradient2.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
                new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(163, 209, 255), 0.5F)};
            multiColorLinearGradient2.StartColor = System.Drawing.Color.FromArgb(163, 209, 255);
            visualStudio2005DockRenderer1.DockContainerTitleBarButtonHotPressedBackgroundFill = multiColorLinearGradient2;
            visualStudio2005DockRenderer1.DockContainerTitleBarFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dockManager1.DockRenderer = visualStudio2005DockRenderer1;
            this.dockManager1.DocumentMdiStyle = ActiproSoftware.UIStudio.Dock.DocumentMdiStyle.None;
            this.dockManager1.HostContainerControl = this;
            multiColorLinearGradient3.Angle = 90F;
            multiColorLinearGradient3.EndColor = System.Drawing.Color.FromArgb(193, 224, 255);
            multiColorLinearGradient3.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
                new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(193, 224, 255), 0.5F)};
            multiColorLinearGradient3.StartColor = System.Drawing.Color.FromArgb(193, 224, 255);
            visualStudio2005DocumentWindowTabStripRenderer1.TabStripButtonHotBackgroundFill = multiColorLinearGradient3;
            multiColorLinearGradient4.Angle = 90F;
            multiColorLinearGradient4.EndColor = System.Drawing.Color.FromArgb(163, 209, 255);
            multiColorLinearGradient4.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
                new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(163, 209, 255), 0.5F)};
            multiColorLinearGradient4.StartColor = System.Drawing.Color.FromArgb(163, 209, 255);
            visualStudio2005DocumentWindowTabStripRenderer1.TabStripButtonHotPressedBackgroundFill = multiColorLinearGradient4;
            this.dockManager1.TabbedMdiContainerTabStripRenderer = visualStudio2005DocumentWindowTabStripRenderer1;
            multiColorLinearGradient5.Angle = 90F;
            multiColorLinearGradient5.EndColor = System.Drawing.Color.FromArgb(193, 224, 255);
            multiColorLinearGradient5.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
                new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(193, 224, 255), 0.5F)};
            multiColorLinearGradient5.StartColor = System.Drawing.Color.FromArgb(193, 224, 255);
            visualStudio2005ToolWindowTabStripRenderer1.TabStripButtonHotBackgroundFill = multiColorLinearGradient5;
            multiColorLinearGradient6.Angle = 90F;
            multiColorLinearGradient6.EndColor = System.Drawing.Color.FromArgb(163, 209, 255);
            multiColorLinearGradient6.IntermediateColors = new ActiproSoftware.Drawing.LinearGradientColorPosition[] {
                new ActiproSoftware.Drawing.LinearGradientColorPosition(System.Drawing.Color.FromArgb(163, 209, 255), 0.5F)};
            multiColorLinearGradient6.StartColor = System.Drawing.Color.FromArgb(163, 209, 255);
            visualStudio2005ToolWindowTabStripRenderer1.TabStripButtonHotPressedBackgroundFill = multiColorLinearGradient6;
            this.dockManager1.ToolWindowContainerTabStripRenderer = visualStudio2005ToolWindowTabStripRenderer1;
            // 
            // tlwSQL
            // 
            this.tlwSQL.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQL.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwSQL.Controls.Add(this.panelControl1);
            resources.ApplyResources(this.tlwSQL, "tlwSQL");
            this.tlwSQL.DockedSize = new System.Drawing.Size(157, 380);
            this.tlwSQL.DockManager = this.dockManager1;
            this.tlwSQL.Key = "Grid";
            this.tlwSQL.Name = "tlwSQL";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.popupForGrid);
            this.panelControl1.Controls.Add(this.gridSQL);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // popupForGrid
            // 
            this.popupForGrid.Controls.Add(this.sqlTextEditorFullSQLText);
            resources.ApplyResources(this.popupForGrid, "popupForGrid");
            this.popupForGrid.Name = "popupForGrid";
            // 
            // sqlTextEditorFullSQLText
            // 
            resources.ApplyResources(this.sqlTextEditorFullSQLText, "sqlTextEditorFullSQLText");
            this.sqlTextEditorFullSQLText.Modified = false;
            this.sqlTextEditorFullSQLText.Name = "sqlTextEditorFullSQLText";
            this.sqlTextEditorFullSQLText.ReadOnly = true;
            this.sqlTextEditorFullSQLText.ShowOpenInSQLInspectorMenuItem = false;
            this.sqlTextEditorFullSQLText.ShowOptimizeBatchMenuItem = false;
            this.sqlTextEditorFullSQLText.ShowOptimizeGroupMenuItem = false;
            this.sqlTextEditorFullSQLText.ShowOptimizeInQueueBtn = false;
            this.sqlTextEditorFullSQLText.ShowOptimizeInSQLabBtn = false;
            this.sqlTextEditorFullSQLText.ShowSavetoRepositoryBtn = false;
            this.sqlTextEditorFullSQLText.ShowToolBar = false;
            this.sqlTextEditorFullSQLText.SQLText = "";
            // 
            // gridSQL
            // 
            resources.ApplyResources(this.gridSQL, "gridSQL");
            this.gridSQL.MainView = this.gridViewSQL;
            this.gridSQL.Name = "gridSQL";
            this.gridSQL.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemMemoEdit1});
            this.gridSQL.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridViewSQL});
            this.gridSQL.QA_FireActionEvent += new Quest.Tuning.Common.QA_FireActionEventHandler(this.gridSQL_QA_FireActionEvent);
            // 
            // gridViewSQL
            // 
            this.gridViewSQL.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grdColSQLName,
                this.grdColSQLType,
                this.grdColShortSQLText,
                this.grdColNumOfExe,
                this.grdColNumOfIndex,
                this.grdColEstimatedCost,
                this.grdColEstimatedIO,
                this.grdColEstimatedCPU,
                this.grdColEstimatedElapsedTime});
            this.gridViewSQL.GridControl = this.gridSQL;
            this.gridViewSQL.Name = "gridViewSQL";
            this.gridViewSQL.OptionsBehavior.Editable = false;
            this.gridViewSQL.OptionsBehavior.ReadOnly = true;
            this.gridViewSQL.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSQL.OptionsSelection.MultiSelect = true;
            this.gridViewSQL.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewSQL_CustomDrawCell);
            this.gridViewSQL.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridViewSQL_ShowGridMenu);
            this.gridViewSQL.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewSQL_CustomColumnSort);
            this.gridViewSQL.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewSQL_CustomUnboundColumnData);
            this.gridViewSQL.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewSQL_CustomColumnDisplayText);
            this.gridViewSQL.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridViewSQL_KeyUp);
            this.gridViewSQL.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridViewSQL_MouseUp);
            this.gridViewSQL.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewSQL_MouseMove);
            // 
            // grdColSQLName
            // 
            resources.ApplyResources(this.grdColSQLName, "grdColSQLName");
            this.grdColSQLName.FieldName = "CollectedSQLName";
            this.grdColSQLName.Name = "grdColSQLName";
            this.grdColSQLName.OptionsColumn.AllowEdit = false;
            this.grdColSQLName.OptionsColumn.ReadOnly = true;
            this.grdColSQLName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // grdColSQLType
            // 
            this.grdColSQLType.AppearanceCell.Options.UseTextOptions = true;
            this.grdColSQLType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.grdColSQLType, "grdColSQLType");
            this.grdColSQLType.FieldName = "SQLType";
            this.grdColSQLType.Name = "grdColSQLType";
            this.grdColSQLType.OptionsColumn.AllowEdit = false;
            this.grdColSQLType.OptionsColumn.ReadOnly = true;
            // 
            // grdColShortSQLText
            // 
            this.grdColShortSQLText.AppearanceCell.Options.UseTextOptions = true;
            this.grdColShortSQLText.AppearanceCell.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.grdColShortSQLText.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.grdColShortSQLText, "grdColShortSQLText");
            this.grdColShortSQLText.ColumnEdit = this.repositoryItemMemoEdit1;
            this.grdColShortSQLText.FieldName = "OneLineSQLTextShort";
            this.grdColShortSQLText.Name = "grdColShortSQLText";
            this.grdColShortSQLText.OptionsColumn.AllowEdit = false;
            this.grdColShortSQLText.OptionsColumn.ReadOnly = true;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // grdColNumOfExe
            // 
            resources.ApplyResources(this.grdColNumOfExe, "grdColNumOfExe");
            this.grdColNumOfExe.DisplayFormat.FormatString = "#,##";
            this.grdColNumOfExe.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColNumOfExe.FieldName = "NumOfExecutionTotal";
            this.grdColNumOfExe.Name = "grdColNumOfExe";
            this.grdColNumOfExe.OptionsColumn.AllowEdit = false;
            this.grdColNumOfExe.OptionsColumn.ReadOnly = true;
            // 
            // grdColNumOfIndex
            // 
            resources.ApplyResources(this.grdColNumOfIndex, "grdColNumOfIndex");
            this.grdColNumOfIndex.DisplayFormat.FormatString = "#,##";
            this.grdColNumOfIndex.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColNumOfIndex.FieldName = "NumIndex";
            this.grdColNumOfIndex.Name = "grdColNumOfIndex";
            this.grdColNumOfIndex.OptionsColumn.AllowEdit = false;
            this.grdColNumOfIndex.OptionsColumn.ReadOnly = true;
            // 
            // grdColEstimatedCost
            // 
            resources.ApplyResources(this.grdColEstimatedCost, "grdColEstimatedCost");
            this.grdColEstimatedCost.FieldName = "ImprovedCost";
            this.grdColEstimatedCost.Name = "grdColEstimatedCost";
            this.grdColEstimatedCost.OptionsColumn.AllowEdit = false;
            this.grdColEstimatedCost.OptionsColumn.ReadOnly = true;
            // 
            // grdColEstimatedIO
            // 
            resources.ApplyResources(this.grdColEstimatedIO, "grdColEstimatedIO");
            this.grdColEstimatedIO.FieldName = "ImprovedIO";
            this.grdColEstimatedIO.Name = "grdColEstimatedIO";
            this.grdColEstimatedIO.OptionsColumn.AllowEdit = false;
            this.grdColEstimatedIO.OptionsColumn.ReadOnly = true;
            // 
            // grdColEstimatedCPU
            // 
            resources.ApplyResources(this.grdColEstimatedCPU, "grdColEstimatedCPU");
            this.grdColEstimatedCPU.FieldName = "ImprovedCPU";
            this.grdColEstimatedCPU.Name = "grdColEstimatedCPU";
            this.grdColEstimatedCPU.OptionsColumn.AllowEdit = false;
            this.grdColEstimatedCPU.OptionsColumn.ReadOnly = true;
            // 
            // grdColEstimatedElapsedTime
            // 
            resources.ApplyResources(this.grdColEstimatedElapsedTime, "grdColEstimatedElapsedTime");
            this.grdColEstimatedElapsedTime.FieldName = "ImprovedElapsedTime";
            this.grdColEstimatedElapsedTime.Name = "grdColEstimatedElapsedTime";
            this.grdColEstimatedElapsedTime.OptionsColumn.AllowEdit = false;
            this.grdColEstimatedElapsedTime.OptionsColumn.ReadOnly = true;
            // 
            // tlwTable
            // 
            resources.ApplyResources(this.tlwTable, "tlwTable");
            this.tlwTable.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwTable.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwTable.Controls.Add(this.panelControl5);
            this.tlwTable.DockedSize = new System.Drawing.Size(762, 384);
            this.tlwTable.DockManager = this.dockManager1;
            this.tlwTable.Key = "OtherIndex";
            this.tlwTable.Name = "tlwTable";
            // 
            // panelControl5
            // 
            this.panelControl5.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl5.Appearance.BackColor")));
            this.panelControl5.Appearance.Options.UseBackColor = true;
            this.panelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl5.Controls.Add(this.pnlOtherIndex);
            this.panelControl5.Controls.Add(this.pnlConnect);
            resources.ApplyResources(this.panelControl5, "panelControl5");
            this.panelControl5.Name = "panelControl5";
            // 
            // pnlOtherIndex
            // 
            this.pnlOtherIndex.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlOtherIndex.Appearance.BackColor")));
            this.pnlOtherIndex.Appearance.Options.UseBackColor = true;
            this.pnlOtherIndex.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlOtherIndex.Controls.Add(this.pnlNoOtherTableIndex);
            this.pnlOtherIndex.Controls.Add(this.grdOtherIndexInformation);
            resources.ApplyResources(this.pnlOtherIndex, "pnlOtherIndex");
            this.pnlOtherIndex.Name = "pnlOtherIndex";
            // 
            // pnlNoOtherTableIndex
            // 
            this.pnlNoOtherTableIndex.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlNoOtherTableIndex.Appearance.BackColor")));
            this.pnlNoOtherTableIndex.Appearance.Options.UseBackColor = true;
            this.pnlNoOtherTableIndex.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNoOtherTableIndex.Controls.Add(this.lblNoOtherTableIndex);
            resources.ApplyResources(this.pnlNoOtherTableIndex, "pnlNoOtherTableIndex");
            this.pnlNoOtherTableIndex.Name = "pnlNoOtherTableIndex";
            // 
            // lblNoOtherTableIndex
            // 
            this.lblNoOtherTableIndex.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblNoOtherTableIndex.Appearance.Font")));
            this.lblNoOtherTableIndex.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblNoOtherTableIndex.Appearance.ForeColor")));
            resources.ApplyResources(this.lblNoOtherTableIndex, "lblNoOtherTableIndex");
            this.lblNoOtherTableIndex.Name = "lblNoOtherTableIndex";
            // 
            // grdOtherIndexInformation
            // 
            resources.ApplyResources(this.grdOtherIndexInformation, "grdOtherIndexInformation");
            this.grdOtherIndexInformation.MainView = this.grdViewOtherIndexInformation;
            this.grdOtherIndexInformation.MenuManager = this.barManager1;
            this.grdOtherIndexInformation.Name = "grdOtherIndexInformation";
            this.grdOtherIndexInformation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.grdViewOtherIndexInformation});
            this.grdOtherIndexInformation.QA_FireActionEvent += new Quest.Tuning.Common.QA_FireActionEventHandler(this.grdOtherIndexInformation_QA_FireActionEvent);
            // 
            // grdViewOtherIndexInformation
            // 
            this.grdViewOtherIndexInformation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.grdColIndexCategory,
                this.grdColIndexName,
                this.grdColIndexTable,
                this.grdColIndexColumn,
                this.grdColIndexType,
                this.grdColIndexID,
                this.grdColIndexUnique});
            this.grdViewOtherIndexInformation.GridControl = this.grdOtherIndexInformation;
            this.grdViewOtherIndexInformation.GroupCount = 1;
            this.grdViewOtherIndexInformation.Name = "grdViewOtherIndexInformation";
            this.grdViewOtherIndexInformation.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewOtherIndexInformation.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewOtherIndexInformation.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grdViewOtherIndexInformation.OptionsView.GroupDrawMode = DevExpress.XtraGrid.Views.Grid.GroupDrawMode.Office2003;
            this.grdViewOtherIndexInformation.OptionsView.ShowColumnHeaders = false;
            this.grdViewOtherIndexInformation.OptionsView.ShowGroupedColumns = true;
            this.grdViewOtherIndexInformation.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.grdViewOtherIndexInformation.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewOtherIndexInformation.OptionsView.ShowIndicator = false;
            this.grdViewOtherIndexInformation.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.grdViewOtherIndexInformation.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdColIndexCategory, DevExpress.Data.ColumnSortOrder.Descending)});
            this.grdViewOtherIndexInformation.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdViewOtherIndexInformation_CustomDrawCell);
            this.grdViewOtherIndexInformation.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdViewOtherIndexInformation_CustomDrawGroupRow);
            this.grdViewOtherIndexInformation.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.grdViewOtherIndexInformation_CalcRowHeight);
            this.grdViewOtherIndexInformation.GroupRowCollapsing += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.grdViewOtherIndexInformation_GroupRowCollapsing);
            this.grdViewOtherIndexInformation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grdViewOtherIndexInformation_KeyUp);
            this.grdViewOtherIndexInformation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdViewOtherIndexInformation_MouseUp);
            this.grdViewOtherIndexInformation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewOtherIndexInformation_MouseMove);
            this.grdViewOtherIndexInformation.MouseLeave += new System.EventHandler(this.grdViewOtherIndexInformation_MouseLeave);
            // 
            // grdColIndexCategory
            // 
            this.grdColIndexCategory.AppearanceCell.Font = ((System.Drawing.Font)(resources.GetObject("grdColIndexCategory.AppearanceCell.Font")));
            this.grdColIndexCategory.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdColIndexCategory.AppearanceCell.ForeColor")));
            this.grdColIndexCategory.AppearanceCell.Options.UseFont = true;
            this.grdColIndexCategory.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.grdColIndexCategory, "grdColIndexCategory");
            this.grdColIndexCategory.FieldName = "IndexCategory";
            this.grdColIndexCategory.Name = "grdColIndexCategory";
            this.grdColIndexCategory.OptionsColumn.AllowEdit = false;
            this.grdColIndexCategory.OptionsColumn.ReadOnly = true;
            // 
            // grdColIndexName
            // 
            this.grdColIndexName.AppearanceCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("grdColIndexName.AppearanceCell.ForeColor")));
            this.grdColIndexName.AppearanceCell.Options.UseForeColor = true;
            resources.ApplyResources(this.grdColIndexName, "grdColIndexName");
            this.grdColIndexName.FieldName = "IndexName";
            this.grdColIndexName.Name = "grdColIndexName";
            this.grdColIndexName.OptionsColumn.AllowEdit = false;
            this.grdColIndexName.OptionsColumn.ReadOnly = true;
            // 
            // grdColIndexTable
            // 
            resources.ApplyResources(this.grdColIndexTable, "grdColIndexTable");
            this.grdColIndexTable.FieldName = "IndexTable";
            this.grdColIndexTable.Name = "grdColIndexTable";
            this.grdColIndexTable.OptionsColumn.AllowEdit = false;
            this.grdColIndexTable.OptionsColumn.ReadOnly = true;
            // 
            // grdColIndexColumn
            // 
            resources.ApplyResources(this.grdColIndexColumn, "grdColIndexColumn");
            this.grdColIndexColumn.FieldName = "IndexColumn";
            this.grdColIndexColumn.Name = "grdColIndexColumn";
            this.grdColIndexColumn.OptionsColumn.AllowEdit = false;
            this.grdColIndexColumn.OptionsColumn.ReadOnly = true;
            // 
            // grdColIndexType
            // 
            resources.ApplyResources(this.grdColIndexType, "grdColIndexType");
            this.grdColIndexType.FieldName = "IndexType";
            this.grdColIndexType.Name = "grdColIndexType";
            this.grdColIndexType.OptionsColumn.AllowEdit = false;
            this.grdColIndexType.OptionsColumn.ReadOnly = true;
            // 
            // grdColIndexID
            // 
            resources.ApplyResources(this.grdColIndexID, "grdColIndexID");
            this.grdColIndexID.FieldName = "IndexID";
            this.grdColIndexID.Name = "grdColIndexID";
            this.grdColIndexID.OptionsColumn.AllowEdit = false;
            this.grdColIndexID.OptionsColumn.ReadOnly = true;
            this.grdColIndexID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdColIndexUnique
            // 
            resources.ApplyResources(this.grdColIndexUnique, "grdColIndexUnique");
            this.grdColIndexUnique.FieldName = "Uniqueness";
            this.grdColIndexUnique.Name = "grdColIndexUnique";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // pnlConnect
            // 
            this.pnlConnect.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlConnect.Appearance.BackColor")));
            this.pnlConnect.Appearance.Options.UseBackColor = true;
            this.pnlConnect.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlConnect.Controls.Add(this.vsFlowLayoutPanel1);
            resources.ApplyResources(this.pnlConnect, "pnlConnect");
            this.pnlConnect.Name = "pnlConnect";
            // 
            // vsFlowLayoutPanel1
            // 
            resources.ApplyResources(this.vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
            this.vsFlowLayoutPanel1.Controls.Add(this.hypConnect);
            this.vsFlowLayoutPanel1.Controls.Add(this.labelControl3);
            this.vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
            // 
            // hypConnect
            // 
            resources.ApplyResources(this.hypConnect, "hypConnect");
            this.hypConnect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hypConnect.FontLineStyle = Quest.Tuning.Common.TFontLineStyle.Underline;
            this.hypConnect.MenuManager = this.barManager1;
            this.hypConnect.Name = "hypConnect";
            this.hypConnect.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("hypConnect.Properties.Appearance.BackColor")));
            this.hypConnect.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("hypConnect.Properties.Appearance.Font")));
            this.hypConnect.Properties.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("hypConnect.Properties.Appearance.ForeColor")));
            this.hypConnect.Properties.Appearance.Options.UseBackColor = true;
            this.hypConnect.Properties.Appearance.Options.UseFont = true;
            this.hypConnect.Properties.Appearance.Options.UseForeColor = true;
            this.hypConnect.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hypConnect.Properties.StartKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Space);
            this.hypConnect.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.hypConnect_OpenLink);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // tlwIndex
            // 
            resources.ApplyResources(this.tlwIndex, "tlwIndex");
            this.tlwIndex.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwIndex.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
            this.tlwIndex.Controls.Add(this.panelControl2);
            this.tlwIndex.DockedSize = new System.Drawing.Size(434, 200);
            this.tlwIndex.DockManager = this.dockManager1;
            this.tlwIndex.Key = "Index";
            this.tlwIndex.Name = "tlwIndex";
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl2.Appearance.BackColor")));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // popupMenu1
            // 
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // toolWindowContainer3
            // 
            this.toolWindowContainer3.Controls.Add(this.tlwIndex);
            resources.ApplyResources(this.toolWindowContainer3, "toolWindowContainer3");
            this.toolWindowContainer3.DockManager = this.dockManager1;
            this.toolWindowContainer3.Name = "toolWindowContainer3";
            // 
            // toolWindowContainer2
            // 
            this.toolWindowContainer2.Controls.Add(this.tlwTable);
            resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
            this.toolWindowContainer2.DockManager = this.dockManager1;
            this.toolWindowContainer2.Name = "toolWindowContainer2";
            // 
            // toolWindowContainer1
            // 
            this.toolWindowContainer1.Controls.Add(this.tlwSQL);
            resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
            this.toolWindowContainer1.DockManager = this.dockManager1;
            this.toolWindowContainer1.Name = "toolWindowContainer1";
            // 
            // ucUIAGenDetailIndexMidUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolWindowContainer2);
            this.Controls.Add(this.toolWindowContainer3);
            this.Controls.Add(this.toolWindowContainer1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucUIAGenDetailIndexMidUI";
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.tlwSQL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupForGrid)).EndInit();
            this.popupForGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.tlwTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlOtherIndex)).EndInit();
            this.pnlOtherIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlNoOtherTableIndex)).EndInit();
            this.pnlNoOtherTableIndex.ResumeLayout(false);
            this.pnlNoOtherTableIndex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOtherIndexInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewOtherIndexInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlConnect)).EndInit();
            this.pnlConnect.ResumeLayout(false);
            this.pnlConnect.PerformLayout();
            this.vsFlowLayoutPanel1.ResumeLayout(false);
            this.vsFlowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hypConnect.Properties)).EndInit();
            this.tlwIndex.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.toolWindowContainer3.ResumeLayout(false);
            this.toolWindowContainer2.ResumeLayout(false);
            this.toolWindowContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
