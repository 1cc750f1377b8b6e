/*
 * Fills the labels, bands and progress bars of a DevExpress report that lists the recommended
 * indexes and impacted SQL statements of CurrentGen. The report-level BeforePrint handler sets
 * band visibility from the TParaUIA report preferences, binds CurrentGen.Indexes and
 * CurrentGen.SQLs as data sources and resets two counters. The per-row handlers use
 * IndexListItemCount and ImpactedSQLCount as cursors into those same lists: each reads the item at
 * its counter and then increments it, so they depend on firing once per printed row, in list
 * order, after the reset. For each impacted SQL, a one-generation, one-statement Set is built and
 * handed to the OnGetSQLDetails and OnLoadSQLRecommandedIndexList delegates to fetch its details.
 * Resource cultures are switched to ReportCurrentUICulture while labels are filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;
using DevExpress.XtraReports.UI;

namespace Quest.Tuning.Oracle.UIA{
    public partial class rptOptimzeIndexesReport : OraReport{

        #region eventhandler

        /// <summary>
        /// The label's existing Text is used as a composite format string, and {0} is filled with
        /// today's date in long form.
        /// </summary>
        void lblDateValue_BeforePrint(object sender, PrintEventArgs e){
            this.lblDateValue.Text = string.Format(this.lblDateValue.Text
                , DateTime.Now.ToLongDateString());
        }

        /// <summary>
        /// Runs before the whole report prints, so per-row handlers later see the visibility and
        /// data sources set here.
        /// </summary>
        void rptOptimzeIndexesReport_BeforePrint(object sender, PrintEventArgs e){
            this.dtlSummary.Visible = this.ghWorkloadSummary.Visible = TParaUIA.Instance.UIAWorkloadReport_ShowWorkloadSummary;
            this.dtlWorkloadInformation.Visible = TParaUIA.Instance.UIAWorkloadReport_ShowWorkloadInformation;
            this.dtlImpactSQL.Visible = TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQL;
            this.dtlRecommendedIndexScript.Visible = TParaUIA.Instance.UIAWorkloadReport_ShowIndexScripts;
            this.dtlRecommendedIndex.Visible = TParaUIA.Instance.UIAWorkloadReport_ShowRecommendedIndexes;
            this.dtlPlan.Visible = TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlan;
            this.dtlSQLText.Visible = TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQLDetails_SQLText;
            this.dtlOtherStat.Visible = TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats;
            // The chained assignment gives both bands the Stat preference, and the per-statement
            // handler sets them again for each row.
            this.dtlSQLSummary.Visible = this.dtlProjection.Visible = TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQLDetails_Stat;

            // With no generation there is nothing to list, so the bands fed from CurrentGen are
            // hidden and no data source is bound.
            if (CurrentGen == null){
                this.dtlSummary.Visible = false;
                this.dtlRecommendedIndexScript.Visible = false;
                this.dtlRecommendedIndex.Visible = false;
                this.dtlImpactSQL.Visible = false;
                return;
            }

            // The index band is bound only when the list exists and the preference is on;
            // otherwise it is hidden. IndexListItemCount is the cursor
            // dtlRecommendedIndexList_BeforePrint uses into this same list, so it must restart at
            // 0 on each print.
            if (CurrentGen.Indexes != null && TParaUIA.Instance.UIAWorkloadReport_ShowRecommendedIndexes){
                this.dtlRecommendedIndex.DataSource = CurrentGen.Indexes;
                this.IndexListItemCount = 0;
            } else{
                this.dtlRecommendedIndex.Visible = false;
            }
            // Same pattern for statements: ImpactedSQLCount restarts at 0 as the cursor into
            // CurrentGen.SQLs for the per-statement handlers.
            if (CurrentGen.SQLs != null && TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQL){
                this.dtlImpactSQL.DataSource = CurrentGen.SQLs;
                this.ImpactedSQLCount = 0;
            } else{
                this.dtlImpactSQL.Visible = false;
            }
        }

        /// <summary>
        /// Fills one recommended-index row from Indexes[IndexListItemCount] and then advances the
        /// counter, so with three indexes the calls read entries 0, 1 and 2 in turn. rsOracleCommon
        /// is switched to the report culture and restored at the end, while the thread UI culture
        /// and rcUIA_TempForReport are switched only when a language name is set, and are not
        /// restored here.
        /// </summary>
        void dtlRecommendedIndexList_BeforePrint(object sender, PrintEventArgs e){
            if (this.dtlRecommendedIndexList.Visible){
                rsOracleCommon.Culture = ReportCurrentUICulture;
                if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName)){
                    System.Globalization.CultureInfo cul = System.Threading.Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
                    rcUIA_TempForReport.Culture = cul;
                }

                // The counter is zero-based, so adding 1 gives the position shown; the first of
                // five indexes is shown as 1 of 5.
                this.lblRecommendedIndexDetailsHeader.Text = string.Format(rcUIA_TempForReport.lblRecommendedIndexDetailsHeader
                    , DisplayFormat.ToDisplay(this.IndexListItemCount + 1), DisplayFormat.ToDisplay(this.CurrentGen.Indexes.Count));

                // The DropScript flag is shown as the localized yes or no string rather than as a
                // boolean.
                this.lblRecommendedIndex_DropScriptContent.Text = this.CurrentGen.Indexes[this.IndexListItemCount].DropScript ?
                    rcUIA_TempForReport.lblRecommendedIndex_DropScriptContent_Yes : rcUIA_TempForReport.lblRecommendedIndex_DropScriptContent_No;
                this.lblRecommendedIndex_IndexColumnsContent.Text = this.CurrentGen.Indexes[this.IndexListItemCount].ColumnsString;
                this.lblRecommendedIndex_IndexNameContent.Text = this.CurrentGen.Indexes[this.IndexListItemCount].Name;
                this.lblRecommendedIndex_IndexSchemaContent.Text = this.CurrentGen.Indexes[this.IndexListItemCount].Schema;
                this.lblRecommendedIndex_IndexTypeContent.Text = this.CurrentGen.Indexes[this.IndexListItemCount].IndexTypeString;
                // Produces the form "count (percent%)", with the percentage formatted by
                // DisplayFormat.ToDisplay.
                this.lblRecommendedIndex_NumberofSQLAffectedContent.Text = string.Format("{0} ({1}%)"
                    , this.CurrentGen.Indexes[this.IndexListItemCount].NumSQL
                    , DisplayFormat.ToDisplay(this.CurrentGen.Indexes[this.IndexListItemCount].NumOfTotalSQLPercent));
                // The table is shown qualified by its schema, as schema.table.
                this.lblRecommendedIndex_TableNameContent.Text = string.Format("{0}.{1}"
                    , this.CurrentGen.Indexes[this.IndexListItemCount].TableSchema
                    , this.CurrentGen.Indexes[this.IndexListItemCount].TableName);

                // Advancing only after every label is filled keeps all reads on the same index;
                // moving this earlier would show each row's data one entry ahead and run past the
                // end on the last row.
                this.IndexListItemCount++;
                rsOracleCommon.Culture = SystemCurrentUICulture;
            }
        }
        /// <summary>
        /// Picks the plural resource string only when there is more than one index, so counts of 0
        /// and 1 both use the singular text.
        /// </summary>
        void lblRecommenedIndexes_BeforePrint(object sender, PrintEventArgs e){
            if (this.dtlRecommendedIndexList.Visible){
                if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName)){
                    rcUIA_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
                }
                this.lblRecommenedIndexes.Text = this.CurrentGen.Indexes.Count > 1 ? string.Format(rcUIA_TempForReport.lblRecommenedIndexes
                    , this.CurrentGen.Indexes.Count.ToString()) : string.Format(rcUIA_TempForReport.lblRecommenedIndex, this.CurrentGen.Indexes.Count.ToString());
            }
        }
        /// <summary>
        /// Fills one impacted-SQL row from SQLs[ImpactedSQLCount]: header, statistics and bars,
        /// projection tables, per-statement recommended indexes, SQL text, plans and other
        /// statistics, then advances the counter. Detail data comes from the delegates through
        /// GetSQLDetails and LoadSQLRecommandedIndexList.
        /// </summary>
        void lblImpactedSQLDetails_ImpactSQLDetails_BeforePrint(object sender, PrintEventArgs e){
            if (this.dtlImpactSQL.Visible){
                if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName)){
                    System.Globalization.CultureInfo cul = System.Threading.Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
                    Quest.Tuning.SQLWorkload.rcSQLWorkload_TempForReport.Culture = cul;
                    rcUIA_TempForReport.Culture = cul;
                }
                // ws is the list entry itself; stat holds its improved-plan statistics, which
                // drive both the percentage labels and the bars.
                WorkloadSQL ws = this.CurrentGen.SQLs[this.ImpactedSQLCount];
                GoalStat stat = ws.ImprovedPlanStat;
                this.lblImpactedSQLDetails_Header.Text = string.Format(rcUIA_TempForReport.lblImpactedSQLDetails_Header
                    , DisplayFormat.ToDisplay(this.ImpactedSQLCount + 1), DisplayFormat.ToDisplay(this.CurrentGen.SQLs.Count), ws.CollectedSQLName);
                // Returns null when no OnGetSQLDetails handler is attached; each use below checks
                // set for null before reading it.
                Set set = GetSQLDetails();

                // This per-row setting overrides the visibility given to dtlSQLSummary and
                // dtlProjection in the report-level handler.
                if (TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQLDetails_Stat){
                    this.dtlSQLSummary.Visible = true;
                    this.lblImpactedSQLDetails_EstimatedChangesOnCostContent1.Text = SQLWorkloadString.PercentString(stat.GetReduceValue(Goal.Cost));
                    this.lblImpactedSQLDetails_EstimatedChangesOnIOContent1.Text = SQLWorkloadString.PercentString(stat.GetReduceValue(Goal.IO));
                    this.lblImpactedSQLDetails_EstimatedChangesOnCPUContent1.Text = SQLWorkloadString.PercentString(stat.GetReduceValue(Goal.CPU));
                    // When the set hides the time goal, the elapsed-time caption and value are
                    // hidden and the value is cleared; otherwise both are shown again, since an
                    // earlier row's state would otherwise carry over.
                    if (this.CurrentSet.Is12cHideTimeGoal()){
                        this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime.Visible = lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.Visible = false;
                        this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.Text = string.Empty;
                    } else{
                        this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTime.Visible = lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.Visible = true;
                        this.lblImpactedSQLDetails_EstimatedChangesOnElapsedTimeContent1.Text =
                            SQLWorkloadString.PercentString(stat.GetReduceValue(Goal.ElapsedTime));
                    }


                    // Each bar is hidden when the goal shows no change, and otherwise sized and
                    // coloured by whether the plan got better or worse.
                    SetBar(this.pbImpactedSQLDetails_ChangesOnCost, stat, Goal.Cost);
                    SetBar(this.pbImpactedSQLDetails_ChangesOnIO, stat, Goal.IO);
                    SetBar(this.pbImpactedSQLDetails_ChangesOnCPU, stat, Goal.CPU);
                    // The elapsed-time bar follows the same time-goal rule as its label above.
                    if (this.CurrentSet.Is12cHideTimeGoal()){
                        this.pbImpactedSQLDetails_ChangesOnElapsedTime.Visible = false;
                    } else{
                        this.pbImpactedSQLDetails_ChangesOnElapsedTime.Visible = true;
                        SetBar(this.pbImpactedSQLDetails_ChangesOnElapsedTime, stat, Goal.ElapsedTime);
                    }

                    this.lblImpactedSQLDetails_NumOfExecContent.Text = DisplayFormat.ToDisplay(ws.NumOfExecution.Total);
                    this.lblImpactedSQLDetails_NumOfRecommendedIndexesContent.Text = DisplayFormat.ToDisplay(ws.NumIndex);

                    this.lblImpactedSQLDetails_SQLTextPreviewContent.Text = ws.SQLTextShort;
                    this.lblImpactedSQLDetails_SQLTypeContent.Text = ws.SQLType.ToString();

                    // The projection band is shown only when the details contain a first
                    // generation with at least one statement whose projection totals have
                    // elements; the && chain stops before indexing into anything that is null or
                    // empty.
                    if (set != null && set.Gens[0] != null && set.Gens[0].SQLs != null && set.Gens[0].SQLs.Count > 0){
                        if (TCommon.HasElement(set.Gens[0].SQLs[0].ProjectionStats.Total)){
                            this.dtlProjection.Visible = true;
                            DisplaySQLProjection(set.Gens[0].SQLs[0]);
                        } else{
                            this.dtlProjection.Visible = false;
                        }

                    } else{
                        this.dtlProjection.Visible = false;
                    }
                } else{
                    this.dtlSQLSummary.Visible = false;
                    this.dtlProjection.Visible = false;
                }

                // Per-statement indexes come from the delegate; the band is hidden when there is
                // no handler, no result or an empty first-generation index list.
                if (TParaUIA.Instance.UIAWorkloadReport_ShowRecommendedIndexes){
                    Set sqlSet = LoadSQLRecommandedIndexList();

                    if (sqlSet != null && TCommon.HasElement(sqlSet.Gens[0].Indexes)){
                        this.dtlSQLRecommendIndex.Visible = true;
                        this.dtlSQLRecommendIndex.DataSource = sqlSet.Gens[0].Indexes;
                    } else{
                        this.dtlSQLRecommendIndex.Visible = false;
                    }
                } else{
                    this.dtlSQLRecommendIndex.Visible = false;
                }
                if (TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQLDetails_SQLText){
                    if (set != null && set.Gens[0] != null && set.Gens[0].SQLs != null && set.Gens[0].SQLs.Count > 0){
                        this.lblImpactedSQLDetails_SQLTextContent.Text = set.Gens[0].SQLs[0].SQLText;
                    }
                }
                // The original plan is filled first; the recommended-plan caption is then placed
                // 10 units below the original panel plus the notes label when visible. For
                // example, panel Top 20 and Height 100 with visible notes of HeightF 30.5 gives 20
                // + 100 + 30 + 10 = 160, and the new plan panel starts right under the caption.
                if (TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQLDetails_ExplainPlan){
                    if (set != null && set.Gens[0] != null && set.Gens[0].SQLs != null && set.Gens[0].SQLs.Count > 0){
                        UpdateSQLDetailsPlans(this.panOrgPlan, this.lblOrgPlanText, this.lblOriPlanNotes, set.Gens[0].SQLs[0].ParsedExplainPlan
                            , set.Gens[0].SQLs[0].ParsedDBMSXPlan);
                        this.lblImpactedSQLDetails_RecommendedPlan.Top = this.panOrgPlan.Top + this.panOrgPlan.Height + (int)(this.lblOriPlanNotes.Visible ?
                            this.lblOriPlanNotes.HeightF : 0) + 10;
                        this.panNewPlan.Top = this.lblImpactedSQLDetails_RecommendedPlan.Top + this.lblImpactedSQLDetails_RecommendedPlan.Height;
                        UpdateSQLDetailsPlans(this.panNewPlan, this.lblNewPlanText, this.lblNewPlanNotes
                            , set.Gens[0].SQLs[0].ImprovedExplainPlan, set.Gens[0].SQLs[0].ImprovedDBMSXPlan);
                    }
                }

                // theSQL is the same list entry as ws, read again at the same cursor position.
                WorkloadSQL theSQL = this.CurrentGen.SQLs[this.ImpactedSQLCount];
                Quest.Tuning.Oracle.SQLWorkload.rcSQLWorkload_TempForReport.Culture = ReportCurrentUICulture;
                TWorkloadGridCommon.SQLStatColumnName.Instance.InitScanArr();
                List<KeyValueString> scanValList = new List<KeyValueString>();
                string stringval;

                if (theSQL.ActualStatList != null){
                    foreach (KeyValuePair<string, double> sta in theSQL.ActualStatList.Total){

                        //If actual value == -1, then it is collecte stats from pacakge mode, 
                        //there isn't scan value in it. But it can't be displayed in GUI as null value
                        //remove it since v6.8.0

                        double val = sta.Value;
                        // The number is formatted with the thread's current culture; a negative
                        // value is replaced by an empty string.
                        stringval = val.ToString();
                        if (sta.Value < 0){
                            stringval = string.Empty;
                        }
                        scanValList.Add(new KeyValueString(TWorkloadGridCommon.SQLStatColumnName.Instance
                                .GetDisplayColName(this.CurrentSet.CollectCriteria.Source, sta.Key), stringval, sta.Key));
                    }
                }
                // Info and key entries are added with their object values as they stand, using the
                // same display-name lookup by collection source and key.
                if (theSQL.SQLInfoList != null){
                    foreach (KeyValuePair<string, object> sta in theSQL.SQLInfoList){
                        scanValList.Add(new KeyValueString(TWorkloadGridCommon.SQLStatColumnName.Instance
                                .GetDisplayColName(this.CurrentSet.CollectCriteria.Source, sta.Key), sta.Value, sta.Key));
                    }
                }
                if (theSQL.SQLKeyList != null){
                    foreach (KeyValuePair<string, object> sta in theSQL.SQLKeyList){
                        scanValList.Add(new KeyValueString(TWorkloadGridCommon.SQLStatColumnName.Instance
                                .GetDisplayColName(this.CurrentSet.CollectCriteria.Source, sta.Key), sta.Value, sta.Key));
                    }
                }

                Quest.Tuning.Oracle.SQLWorkload.rcSQLWorkload_TempForReport.Culture = SystemCurrentUICulture;
                TWorkloadGridCommon.SQLStatColumnName.Instance.InitScanArr();


                // With the preference off, the band keeps the visibility set at report level.
                // Otherwise an empty list hides it, and a non-empty list is sorted by key
                // ascending before binding.
                if (TParaUIA.Instance.UIAWorkloadReport_ShowImpactedSQLDetails_OtherStats){
                    if (scanValList.Count == 0){
                        this.dtlOtherStat.Visible = false;
                    } else{
                        this.dtlOtherStat.Visible = true;
                        scanValList.Sort(KeyValueString.CompareKeyAscending);
                        this.dtlOtherStat.DataSource = scanValList;
                    }
                }

                // Advances the cursor only after every read of CurrentGen.SQLs for this row,
                // including those inside GetSQLDetails and LoadSQLRecommandedIndexList.
                ImpactedSQLCount++;
            }
        }

        /// <summary>
        /// Hides the bar when the statistic is zero for the goal. An improved goal shows its
        /// reduction, and a worsened goal shows its change; both are passed through
        /// ConvertAndClipPercent. Colours come from the better or worse palette to match.
        /// </summary>
        private static void SetBar(DevExpressReportProgressBar bar, GoalStat stat, Goal goal){
            bar.Visible = !stat.IsZero(goal);
            if (bar.Visible){
                bar.Position = !stat.IsBetter(goal) ? ConvertAndClipPercent(stat.GetChangeValue(goal)) : ConvertAndClipPercent(stat.GetReduceValue(goal));
                bar.ProgressBorderColor = stat.IsBetter(goal) ? SQLWorkloadDraw.DarkBetter : SQLWorkloadDraw.DarkWorse;
                bar.ForeColor = stat.IsBetter(goal) ? SQLWorkloadDraw.Better : SQLWorkloadDraw.Worse;
            }
        }

        /// <summary>
        /// j walks every projection statistic, while i counts only the columns actually filled, so
        /// a skipped elapsed-time entry leaves no gap. With Cost, ElapsedTime and IO and the time
        /// goal hidden, Cost goes in column 1 and IO in column 2. Column 0 is left untouched; rows
        /// 1 to 3 hold name, original and projected values.
        /// </summary>
        private void DisplaySQLProjection(WorkloadSQL aSQL){
            double value;
            int i = 0;
            for (int j = i; j < aSQL.ProjectionStats.Total.Count; j++){

                ProjectionStat aPStat = aSQL.ProjectionStats.Total[j];
                if (aPStat.ProjectionType == ucWorkloadChartTimeslotProjection.GoalToProjectionType(Goal.ElapsedTime) 
                    && CurrentSet.Is12cHideTimeGoal()){
                    continue;
                }

                this.tblSQLProjectionTotal.Rows[1].Cells[i+1].Text = aPStat.DisplayName_TempForReport;
                this.tblSQLProjectionTotal.Rows[2].Cells[i+1].Text = DisplayFormat.ToDisplay(aPStat.Original);
                this.tblSQLProjectionTotal.Rows[3].Cells[i+1].Text = DisplayFormat.ToDisplay(aPStat.Project);

                this.tblSQLProjectionPreExecution.Rows[1].Cells[i+1].Text = aPStat.DisplayName_TempForReport;
                // The per-execution table shows the same two values converted by
                // GetPerProjectinValue.
                value = aSQL.GetPerProjectinValue(aPStat.Original);
                this.tblSQLProjectionPreExecution.Rows[2].Cells[i+1].Text = DisplayFormat.ToDisplay(value);
                value = aSQL.GetPerProjectinValue(aPStat.Project);
                this.tblSQLProjectionPreExecution.Rows[3].Cells[i+1].Text = DisplayFormat.ToDisplay(value);
                i++;
            }
            // The caption includes the statement's total execution count.
            this.celProjectionTotal.Text = string.Format(rcUIA_TempForReport.Projection_Total, aSQL.NumOfExecution.Total);
        }
        /// <summary>
        /// Builds a Set from IDCopy results holding one Gen, which holds only the statement at
        /// ImpactedSQLCount, and asks the OnLoadSQLRecommandedIndexList handler for its indexes. It
        /// returns null when no handler is attached.
        /// </summary>
        private Set LoadSQLRecommandedIndexList(){
            Set set = CurrentSet.IDCopy();
            Gen gen = CurrentGen.IDCopy();
            WorkloadSQL sql = CurrentGen.SQLs[ImpactedSQLCount].IDCopy();
            set.Gens = new Gens();
            gen.SQLs = new WorkloadSQLs();
            set.Gens.Add(gen);
            gen.SQLs.Add(sql);
            if (OnLoadSQLRecommandedIndexList != null){
                return OnLoadSQLRecommandedIndexList(set);
            } else{
                return null;
            }
        }

        /// <summary>
        /// Same one-set, one-generation, one-statement shape as above, passed to OnGetSQLDetails to
        /// fetch text, plans and projections. It returns null without a handler.
        /// </summary>
        private Set GetSQLDetails(){
            Set dummySet = CurrentSet.IDCopy();
            Gen dummyGen = CurrentGen.IDCopy();
            WorkloadSQL theSQL = CurrentGen.SQLs[ImpactedSQLCount].IDCopy();
            dummySet.Gens = new Gens();
            dummyGen.SQLs = new WorkloadSQLs();
            dummySet.Gens.Add(dummyGen);
            dummyGen.SQLs.Add(theSQL);
            if (OnGetSQLDetails != null){
                return OnGetSQLDetails(dummySet);
            } else{
                return null;
            }
        }
        /// <summary>
        /// Shows the number of impacted statements in the section header, only while the statement
        /// band is visible.
        /// </summary>
        void lblImpactedSQL_HeaderContent_BeforePrint(object sender, PrintEventArgs e){
            if (this.dtlImpactSQL.Visible){
                if (!string.IsNullOrEmpty(TParaComm.Instance.LanguageName)){
                    rcUIA_TempForReport.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture = ReportCurrentUICulture;
                }
                this.lblImpactedSQL_HeaderContent.Text = string.Format(rcUIA_TempForReport.lblImpactedSQL_HeaderContent, this.CurrentGen.SQLs.Count.ToString());
            }
        }
        #endregion

    }
}
