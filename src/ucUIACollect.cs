/*
 * Drives the page that lists the SQL statements collected for the current workload set. It shows
 * the focused statement's plan, text, information and statistics, and lets the user mark
 * statements in use or ignored. User actions go through Action, which sends commands to the
 * controller, and results come back through ExecuteInUIFromUserControl, which routes each returned
 * command to a Return method that merges the data into CurrentSet and refreshes the grid.
 * FCurrentSQLID ties the focused grid row to the detail panes, and Endisable recomputes buttons,
 * the warning banner and grid editability from CurrentSet after most state changes. Extra grid
 * columns are built from the first returned statement's statistic lists and filled through the
 * unbound-column handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.MessageBox;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using ActiproSoftware.UIStudio.Dock;
using System.Diagnostics;
using DevExpress.LookAndFeel;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using System.Xml.XPath;
using Quest.Tuning.Oracle.SQLWorkload;
using System.Xml;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Common.Business.CollectUserStatistics;

namespace Quest.Tuning.Oracle.UIA
{
	public partial class ucUIACollect : UIAPageMidLvl
	{
		public ucUIACollect()
		{
			FCurrentSQLID = string.Empty; // important, because the delivery may contain the null SQL
			Z_TryAgain = rcUIA.PressStartScheduleToTryAgainInProcessPageOrResetTheWorkloadInCriteriaPage;
			// Endisable wraps this text in an RTF header and passes it, with a link, to
			// RtfFormatWithLink when the set is in the reset-result error state. The braces carry
			// backslash escapes, which literal braces need in RTF.
			Z_Reset_ResetResultError = UIAString.ToStateMessage(SetState.SCErrorResetResult) + ". (\\{0\\})";
			Z_LinkText_ResetWorkload = rcUIA.RestartIndexOptimization;

			prevYellowContent = string.Empty;

			// The designer controls must exist before the runtime setup below, because that setup
			// touches the grid, the tree, the plan control and the bar items.
			InitializeComponent();
			// The runtime setup is skipped in the designer. FExtraColumns is therefore only
			// created at run time, and every method that walks it assumes it is not null.
			if (!this.DesignMode)
			{
				ucHtmlSQLInfo1.ForSQLWorkload = true;
				// The plan control is initialised for the Oracle database type and the
				// application's language before its events are hooked.
				ucExplainPlan1_ParsedPlan.Init(TDatabaseType.Oracle, TParaComm.Instance.LanguageName_ForApplication);
				ucExplainPlan1_ParsedPlan.ShowPlanStep += new ucExplainPlan.ShowPlanStepHandler(ucPlan_ShowPlanStep);
				ucExplainPlan1_ParsedPlan.ShowPlanHelp += new ucExplainPlan.ShowPlanHelpHandler(ucPlan_ShowPlanHelp);

				// The captions of the two context-menu items come from the same display-text
				// mapping as the Note column. The menu and the grid therefore name the two states
				// alike.
				btnSetSQLInUse.Caption = UIAString.ToDisplayText(UserIgnore.InUse);
				btnSetSQLIgnore.Caption = UIAString.ToDisplayText(UserIgnore.Ignore);

				// Attaches the shared popup actions to the SQL grid and the statistics tree. Each
				// uses its own bar manager and popup menu from the designer.
				TCommonPopupActions.GridView.AttachMenu(this.barManager1, popupMenu1, gridViewSQL);
				TCommonPopupActions.TreeList.AttachMenu(this.barManagerSQLStatistics, popupMenuSQLStatistics, trlSQLStatistics);
				sqlTextEditorCtrl1.AttachCommonPopup(true);
				sqlTextEditorCtrl1.ShowOptimizeWithDefault = true;

				//Init extra columns
				FExtraColumns = new List<GridColumn>();

				//Add help
				InitHelp();
				// Both the grid and the statistics tree follow the custom font setting for this
				// area, so a font change reaches both views.
				CustomFontUtil.Subscribe(CustomFontUserType.UIA, gridViewSQL);
				CustomFontUtil.Subscribe(CustomFontUserType.UIA, trlSQLStatistics);
			}
		}

		/// <summary>
		/// Holds the grid columns added at run time for the statistics found on the statements.
		/// They are created once per set, from its first statement, and removed and disposed by
		/// ClearAllExtraColumns.
		/// </summary>
		private List<GridColumn> FExtraColumns;
		/// <summary>
		/// ID of the statement whose details fill the plan, text, information and statistics panes.
		/// Null means none, so the next focus change reloads details even for the same row.
		/// </summary>
		private string FCurrentSQLID;
		private string Z_TryAgain;
		/// <summary>
		/// Built once in the constructor from the error-reset state message, so it cannot be
		/// reassigned later.
		/// </summary>
		private readonly string Z_Reset_ResetResultError;
		private string Z_LinkText_ResetWorkload;
		/// <summary>
		/// Last RTF put into the warning banner. Endisable compares against it and re-renders
		/// rchEdt only when the text changes.
		/// </summary>
		private string prevYellowContent;

		#region For layout setting file operation

		/// <summary>
		/// Tag value on extra columns whose values come from ActualStatList.Total. The other two
		/// lists use the literals "SQLInfoList" and "SQLKeyList" both in CreateAllExtraColumns and
		/// in the unbound-data handler, so those strings must stay in step.
		/// </summary>
		private const string C_SQLStat_ActualStatList = "ActualStatList";

		/// <summary>
		/// The grid keeps one pair of layout files per collect source, a plain layout and a
		/// multiversion layout. SaveMultiversionLayout and LoadMultiversionLayout pick the pair by
		/// CurrentSet's source, and ResetLayout deletes all eight files.
		/// </summary>
		private const string Z_Layout_Grid_PA = "UIACollectGrid_PA_Layout.xml";
		private const string Z_Layout_Grid_PA_Multiversion = "UIACollectGrid_PA_Multiversion.xml";
		private const string Z_Layout_Grid_AWR = "UIACollectGrid_AWR_Layout.xml";
		private const string Z_Layout_Grid_AWR_Multiversion = "UIACollectGrid_AWR_Multiversion.xml";
		private const string Z_Layout_Grid_SQLArea = "UIACollectGrid_SQLArea_Layout.xml";
		private const string Z_Layout_Grid_SQLArea_Multiversion = "UIACollectGrid_SQLArea_Multiversion.xml";
		private const string Z_Layout_Grid_Manual = "UIACollectGrid_Manual_Layout.xml";
		private const string Z_Layout_Grid_Manual_Multiversion = "UIACollectGrid_Manual_Multiversion.xml";

		private const string Z_Layout_Dock = "UIACollectDock.xml";
		private const string Z_Layout_Tree = "UIACollectTree.xml";
		private const string Z_Layout_Plan = "UIACollectPlan.xml";
		private const string Z_Layout_TextEditorBar = "UIACollectTextEditorBar.xml";
		/// <summary>
		/// Link IDs given to RichEditLink when the banner is built. rchEdt_LinkClicked compares the
		/// clicked link's ID with these to decide between editing criteria and resetting.
		/// </summary>
		private const string Z_LinkID_EditCriteria = "ID_EditCriteria";
		private const string Z_LinkID_Reset = "ID_Restart";
		#endregion

		#region Init

		/// <summary>
		/// Points the help provider at the help file, then gives the plan control and the whole
		/// page their own help topics.
		/// </summary>
		private void InitHelp()
		{
			this.hlpUIASQLCollectMidUI.HelpNamespace = TOracleCommon.GetOracleHelpFile();
			THelpFile.AssignHelpTopic(hlpUIASQLCollectMidUI, ucExplainPlan1_ParsedPlan, HelpTopics.UIP_ViewingSqlExecutionPlan);
			THelpFile.AssignHelpTopic(hlpUIASQLCollectMidUI, this, HelpTopics.OI_CollectSQLForAnalysis);
		}
		#endregion

		#region Return



		/// <summary>
		/// Matches by ID only, so a statement object fetched again from the controller still counts
		/// as current when its ID equals FCurrentSQLID.
		/// </summary>
		public bool IsCurrent(WorkloadSQL aSQL)
		{
			return FCurrentSQLID == aSQL.ID;
		}

		/// <summary>
		/// Entry point for controller results and for requests from other pages. A CommandReturn is
		/// routed by its command to a Return method. A ControllerAction updates state or run mode
		/// of the shown set. A UIToUI request is replayed as a local Action. The method returns
		/// null on every path.
		/// </summary>
		public override object ExecuteInUIFromUserControl(object aAction, object aObject)
		{

			object result = null;

			var aaSet = aObject as Set;

			if (aAction is CommandReturn)
			{
				var aaResult = aAction as CommandReturn;
				switch (aaResult.Command)
				{
					// A set load reports through ReturnLoadSet. Its Return ends the LoadSet marker
					// added in LoadPageContent.
					case UIACommand.LoadSet:
						ReturnLoadSet(aaResult, aaSet);
						break;
					// Collection, resume, indexing and scheduling all report progress and
					// completion the same way, so they share ReturnUIAMain.
					case UIACommand.StartCollect:
					case UIACommand.Resume:
					case UIACommand.StartIndex:
					case UIACommand.StartSchedule:
					case UIACommand.SchedulerStartIndex:
						ReturnUIAMain(aaResult, aaSet);
						break;
					case UIACommand.ResetCollect:
						ReturnResetCollect(aaResult, aaSet);
						break;
					case UIACommand.ResetResult:
						ReturnResetResult(aaResult, aaSet);
						break;
					default:
						break;
				}
			}
			else if (!(aAction is CommandReturn))
			{
				if (aAction is ControllerAction)
				{
					switch ((ControllerAction)aAction)
					{
						// State and run-mode pushes are applied only to the set this page shows.
						// Each copies one field into CurrentSet and then re-evaluates the
						// controls.
						case ControllerAction.UpdateSetState:
							if (!base.IsCurrent(aaSet)) return result;
							CurrentSet.State = aaSet.State;
							Endisable();
							break;

						case ControllerAction.UpdateSetRunMode:
							if (!base.IsCurrent(aaSet)) return result;
							CurrentSet.RunMode = aaSet.RunMode;
							Endisable();
							break;
					}
				}
				else if (aAction is UIToUI)
				{
					switch ((UIToUI)aAction)
					{
						// Other pages ask this page to reset or collect, and the request runs
						// through the same Action path as a local click, with the same concurrency
						// checks.
						case UIToUI.ResetResult:
							Action(Actions.ResetResult, aObject);
							break;

						case UIToUI.ResetCollect:
							Action(Actions.ResetCollect, aObject);
							break;
						case UIToUI.Collect:
							Action(Actions.Collect, aObject);
							break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Drops detail results for a set or statement that is no longer shown. If the user moved
		/// to another row while details were fetched, the late result is ignored rather than
		/// overwriting the newer row's panes.
		/// </summary>
		private void ReturnSQLDetail(Set aSet)
		{
			if (base.IsCurrent(aSet) && aSet.SQLs.HasElement() && IsCurrent(aSet.SQLs[0]))
			{
				DisplaySQLDetail(aSet.SQLs[0]);
			}
		}

		/// <summary>
		/// Fills the detail panes from one statement returned by the controller. Plan and text come
		/// from that object, while the statistics tree is filled from CurrentSet's own entry for
		/// the same ID.
		/// </summary>
		private void DisplaySQLDetail(WorkloadSQL loadSQL)
		{
			// plan
			ucExplainPlan1_ParsedPlan.Xml = loadSQL.ParsedExplainPlan;
			// The DBMS_XPLAN text is set next to the parsed plan XML. The plan panel is refreshed
			// explicitly here only when that text is empty.
			ucExplainPlan1_ParsedPlan.ActualDBMSXPlan = loadSQL.ParsedDBMSXPlan;
			if (string.IsNullOrEmpty(loadSQL.ParsedDBMSXPlan))
				ucExplainPlan1_ParsedPlan.RefreshPlanPanel();

			// The text goes straight into the editor's inner text control. HasDetail later reads
			// sqlTextEditorCtrl1.SQLText together with the plan XML to decide whether details are
			// already loaded.
			sqlTextEditorCtrl1.syeSQLText.Text = loadSQL.SQLText;

			var selectedSQL = CurrentSet.SQLs[loadSQL.ID];

			// html sql information
			if (loadSQL.Classification != null)
			{
				// The statement ID is parsed as an integer here and in the grid handlers, so every
				// ID must be a decimal integer string, or int.Parse throws a FormatException.
				ucHtmlSQLInfo1.UpdateAndGenerateHtml(HTMLFilePrefix.UIA, HTMLInfo.SQLInfoToXMLs(HTMLFilePrefix.UIA, int.Parse(loadSQL.ID), loadSQL.Classification, loadSQL.Conversions, loadSQL.SQLTextBeforeConversion, null));
			}
			else
			{
				// Without a classification the information pane is reset to a blank page for this
				// ID, so no stale information from the previous statement remains.
				ucHtmlSQLInfo1.UpdateAndGenerateHtml(HTMLFilePrefix.UIA, HTMLInfo.BlankSQLInformation(HTMLFilePrefix.UIA, loadSQL.ID));
			}

			// clear the tree
			var actualSQL = CurrentSet.SQLs[loadSQL.ID];
			// The statistics tree is rebuilt from CurrentSet's entry for this ID, not from the
			// detail object that came back.
			PopuplateTree(actualSQL);

		}
		/// <summary>
		/// Rebuilds the statistics tree for one statement. It collects display name and value pairs
		/// from the key list, the info list and the stat totals, adds five rows named after grid
		/// column captions, sorts by name and appends one node per pair. The tree stays empty when
		/// ActualStatList is null, even if the other lists hold data.
		/// </summary>
		private void PopuplateTree(WorkloadSQL actualSQL)
		{
			this.trlSQLStatistics.ClearNodes();

			// SQLKeyList and SQLInfoList are iterated under this single check without null checks
			// of their own.
			if (actualSQL.ActualStatList != null)
			{
				var dataToDisplay = new List<KeyValuePair<string, object>>();
				foreach (var sqlStat in actualSQL.SQLKeyList)
				{
					// Values are turned into strings first, so HandleExtraColumnDisplayText can
					// rewrite the text by reference for this source and key.
					var sqlStatValue = sqlStat.Value.ToString();
					TWorkloadGridCommon.HandleExtraColumnDisplayText(CurrentSet.CollectCriteria.Source, sqlStat.Key, ref sqlStatValue);
					dataToDisplay.Add(new KeyValuePair<string, object>(TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(CurrentSet.CollectCriteria.Source, sqlStat.Key), sqlStatValue));
				}

				foreach (var sqlInfo in actualSQL.SQLInfoList)
				{
					var sqlInfoValue = sqlInfo.Value.ToString();
					// The shared default-number sentinel means "no value" and is shown as an empty
					// cell rather than as the number itself.
					if (sqlInfoValue == TOracleCommon.DEFAULT_NUMBER.ToString())
						sqlInfoValue = string.Empty;
					TWorkloadGridCommon.HandleExtraColumnDisplayText(CurrentSet.CollectCriteria.Source, sqlInfo.Key, ref sqlInfoValue);
					dataToDisplay.Add(new KeyValuePair<string, object>(TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(CurrentSet.CollectCriteria.Source, sqlInfo.Key), sqlInfoValue));
				}


				foreach (var sqlStat in actualSQL.ActualStatList.Total)
				{
					var sqlStatValue = sqlStat.Value.ToString();
					// Negative totals are shown blank, for example a total of -1 gives an empty
					// value, and only non-negative totals go through the source-specific display
					// formatting.
					if (sqlStat.Value < 0)
						sqlStatValue = string.Empty;
					else
						TWorkloadGridCommon.HandleExtraColumnDisplayText(CurrentSet.CollectCriteria.Source, sqlStat.Key, ref sqlStatValue);
					dataToDisplay.Add(new KeyValuePair<string, object>(TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(CurrentSet.CollectCriteria.Source, sqlStat.Key), sqlStatValue));
				}

				// These five rows use the grid column captions as labels, so the tree and the grid
				// name the same facts alike.
				dataToDisplay.Add(new KeyValuePair<string, object>(grdColSQLName.Caption, actualSQL.Name)); // Name
				dataToDisplay.Add(new KeyValuePair<string, object>(grdColSQLType.Caption, TOracleCommonString.ToDisplayText(actualSQL.SQLType))); // SQL Type
				dataToDisplay.Add(new KeyValuePair<string, object>(grdColSQLStatus.Caption, UIAString.ToSQLState(actualSQL.OriginalSQLStatus))); // Status

				dataToDisplay.Add(new KeyValuePair<string, object>(grdColNumOfExe.Caption, DisplayFormat.ToDisplay(actualSQL.NumOfExecutionTotal))); // Num of exe
				dataToDisplay.Add(new KeyValuePair<string, object>(grdColNote.Caption, GetSQLIgnoreText(actualSQL)));// Note

				// Rows are ordered by label with the default culture-aware string comparison. The
				// five fixed rows mix in with the statistics instead of staying at the end.
				dataToDisplay.Sort((A, B) => Comparer<string>.Default.Compare(A.Key, B.Key));
				foreach (var kvp in dataToDisplay)
				{
					this.trlSQLStatistics.AppendNode(new object[]
					  {
						  kvp.Key, 
						  kvp.Value
					  }
					  , null);

				}
			}

		}

		/// <summary>
		/// Appends one executions row whose label depends on the collect source. Each of the four
		/// sources uses its own statistic name for the label, and any other source appends nothing.
		/// </summary>
		private void DisplayExecutionsInStatistics(WorkloadSQL actualSQL)
		{
			if (CurrentSet != null && actualSQL != null)
			{
				switch (CurrentSet.CollectCriteria.Source)
				{
					case CollectSource.AWR:
						this.trlSQLStatistics.AppendNode(new object[]
							{
								TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(CollectSource.AWR, "EXECUTIONS_DELTA") , 
								DisplayFormat.ToDisplay(actualSQL.NumOfExecutionTotal)
							}
							, null);
						break;
					case CollectSource.SQLArea:
						this.trlSQLStatistics.AppendNode(new object[]
							{
								TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(CollectSource.SQLArea, rcUIA.EXECUTIONS), 
								DisplayFormat.ToDisplay(actualSQL.NumOfExecutionTotal)
							}
							, null);
						break;
					case CollectSource.ActiveSession:
						this.trlSQLStatistics.AppendNode(new object[]
							{
								TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(CollectSource.ActiveSession, "EXECUTIONS_RUNNING"), 
								DisplayFormat.ToDisplay(actualSQL.NumOfExecutionTotal)
							}
							, null);
						break;
					case CollectSource.Manual:
						this.trlSQLStatistics.AppendNode(new object[]
							{
								TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(CollectSource.Manual, rcUIA.Ref), 
								DisplayFormat.ToDisplay(actualSQL.NumOfExecutionTotal)
							}
							, null);
						break;
				}
			}
		}

		/// <summary>
		/// Handles progress and completion of collection, resume, indexing and scheduling. On
		/// Return or Cancelled/Aborted it clears the Pause and Collect markers, and the Advise
		/// marker for StartCollect or Resume. Only Return runs a queued chain command. Stopped
		/// reports merge intermediate data into the current set.
		/// </summary>
		private void ReturnUIAMain(CommandReturn aResult, Set aSet)
		{
			switch (aResult.Type)
			{
				case ReturnType.Return:
					ConcurrentRemove(aSet.ID, Processing.Pause);
					ConcurrentRemove(aSet.ID, Processing.Collect);
					if (aResult.Command == UIACommand.StartCollect || aResult.Command == UIACommand.Resume)
						ConcurrentRemove(aSet.ID, Processing.Advise);
					// A reset asked for while work was running is queued and the work paused, as
					// rchEdt_LinkClicked does. The queued reset runs here once the paused command
					// has returned normally.
					HandleChainCommand();
					CurrentPageEndisable();
					break;
				case ReturnType.Cancelled:
				case ReturnType.Aborted:
					ConcurrentRemove(aSet.ID, Processing.Pause);
					ConcurrentRemove(aSet.ID, Processing.Collect);
					if (aResult.Command == UIACommand.StartCollect || aResult.Command == UIACommand.Resume)
						ConcurrentRemove(aSet.ID, Processing.Advise);
					CurrentPageEndisable();
					break;
				// Stopped is an intermediate report. It is applied only to the shown set, and the
				// page is refreshed only if something in it changed.
				case ReturnType.Stopped:
					if (base.IsCurrent(aSet))
					{
						bool hasChanged = false;

						// While statements are still being collected, the report moves the page to
						// the view for that state.
						if (aSet.State == SetState.SCFillingSQL)
						{
							Navigate(aSet.State);
							hasChanged = true;
						}
						// A Stopped run mode in a report is never copied into CurrentSet here, so
						// intermediate reports can move the run mode only to another mode.
						if (aSet.RunMode != RunMode.Stopped)
						{
							CurrentSet.RunMode = aSet.RunMode;
							hasChanged = true;
						}
						if (aSet.SQLs != null)
						{
							ReturnSQLList(aSet);
							hasChanged = true;
						}
						if (aSet.Progress != null)
						{
							CurrentSet.Progress = aSet.Progress;
							hasChanged = true;
						}

						// The sentinel means the report carries no plan progress. A real value is
						// copied without setting hasChanged, so it alone causes no refresh.
						if (aSet.UpdatedPlanSQLID != TOracleCommon.DEFAULT_NUMBER)
						{
							CurrentSet.UpdatedPlanSQLID = aSet.UpdatedPlanSQLID;
						}

						// A collection that has moved into the advise stage, or is started or
						// scheduled, gets the Advise marker. The concurrency checks then treat the
						// set as advising.
						if (aResult.Command == UIACommand.StartCollect)
							if (UIAState.IsAdviseStage(aSet.State) || aSet.RunMode == RunMode.Started || aSet.RunMode == RunMode.Scheduled)
							{
								ConcurrentAdd(aSet.ID, Processing.Advise);
								hasChanged = true;
							}

						// Buttons and banner are recomputed once, after all fields of the report
						// are merged.
						if (hasChanged) CurrentPageEndisable();
					}
					break;
			}
		}

		/// <summary>
		/// After a reset-collect report for the shown set, the statement list is dropped before the
		/// refresh and navigation, so the grid does not keep the old statements.
		/// </summary>
		private void ReturnResetCollect(CommandReturn aResult, Set aSet)
		{
			if (aResult.Type == ReturnType.Stopped && IsCurrent(aSet))
			{
				CurrentSet.SQLs = null;
				Endisable();
				Navigate(CurrentSet.State);
			}
		}

		/// <summary>
		/// Unlike ReturnResetCollect, the statement list is kept here. Only the controls and the
		/// page are refreshed for the new state.
		/// </summary>
		private void ReturnResetResult(CommandReturn aResult, Set aSet)
		{
			if (aResult.Type == ReturnType.Stopped && IsCurrent(aSet))
			{
				Endisable();
				Navigate(CurrentSet.State);
			}
		}
		/// <summary>
		/// Merges a returned batch of statements into CurrentSet with StoreByUIAction. The first
		/// statement of the batch is also checked against the focused one to refresh its tree and,
		/// once it is done, to load its details.
		/// </summary>
		private void ReturnSQLList(Set aSet)
		{
			if (aSet.SQLs != null)
			{
				// CurrentSet.SQLs is created on the first batch, so an empty but non-null batch
				// still leaves an empty collection rather than null.
				CurrentSet.SQLs = CurrentSet.SQLs ?? new WorkloadSQLs();
				if (aSet.SQLs.HasElement())
				{
					// Extra columns are created before the statements are stored.
					// CreateAllExtraColumns does nothing once columns exist, so only the set's
					// first batch shapes them.
					CreateAllExtraColumns(aSet.SQLs);

					CurrentSet.SQLs.StoreByUIAction(aSet.SQLs);

					// The grid and detail panes are refreshed only while this page is shown.
					// LoadPageContent catches up when the page is opened.
					if (IsCurrentPage())
					{
						RefreshForSQLsChange();

						// only update current SQL detail
						var returnedCurrentSQL = aSet.SQLs[0];
						// Only the focused statement's tree is refreshed. Other statements in the
						// batch change only their grid rows.
						if (IsCurrent(returnedCurrentSQL))
						{
							PopuplateTree(CurrentSet.SQLs[returnedCurrentSQL.ID]);
							// Details are fetched once a statement is Completed, Accepted or
							// Adviced, and only when the panes have no text or plan yet. The panes
							// are not reloaded on every report.
							if (returnedCurrentSQL.OriginalSQLStatus == SQLState.Completed || returnedCurrentSQL.OriginalSQLStatus == SQLState.Accepted || returnedCurrentSQL.OriginalSQLStatus == SQLState.Adviced)
							{
								if (!HasDetail())
								{
									LoadCurrentSQLDetail();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes and disposes all runtime columns. The grid layout is saved first, so widths and
		/// order of these columns persist for the next set from the same source.
		/// </summary>
		private void ClearAllExtraColumns()
		{
			if (FExtraColumns.Count != 0)
			{
				SaveMultiversionLayout();

				foreach (var col in FExtraColumns)
				{
					gridViewSQL.Columns.Remove(col);
				}

				foreach (var col in FExtraColumns)
				{
					// Columns are disposed only after all of them have left the view, so the view
					// never holds a disposed column.
					col.Dispose();
				}

				FExtraColumns.Clear();
			}
		}

		/// <summary>
		/// Builds the extra columns from the first statement of the batch, which stands for all
		/// statements of the set. It is skipped when columns already exist or the set has no
		/// criteria. The saved layout is loaded afterwards so it can place the new columns.
		/// </summary>
		private void CreateAllExtraColumns(WorkloadSQLs aSQLs)
		{
			if (aSQLs.HasElement())
			{
				var aSQL = aSQLs[0];
				if (FExtraColumns.Count == 0 && CurrentSet.CollectCriteria != null)
				{
					CreateAllExtraColumns(aSQL, CurrentSet.CollectCriteria.Source);
					LoadMultiversionLayout();
				}
			}
		}
		/// <summary>
		/// Adds one column per statistic in a fixed order: ActualStatList totals, then SQLInfoList
		/// entries, then SQLKeyList entries. Each column's unbound type comes from the type the
		/// source declares for that statistic name.
		/// </summary>
		private void CreateAllExtraColumns(WorkloadSQL aSQL, CollectSource aSource)
		{
			if (FExtraColumns.Count == 0)
			{
				if (aSQL.ActualStatList != null)
				{
					foreach (KeyValuePair<string, double> nameValuePair in aSQL.ActualStatList.Total)
					{
						DevExpress.Data.UnboundColumnType colType = TWorkloadGridCommon.GetCorrespondingUnboundedType(TWorkloadGridCommon.SQLStatColumnName.Instance.GetColType(aSource, nameValuePair.Key));
						CreateExtraColumn(C_SQLStat_ActualStatList, nameValuePair.Key, colType, aSource);
					}
				}
				if (aSQL.SQLInfoList != null)
				{

					foreach (KeyValuePair<string, object> nameValuePair in aSQL.SQLInfoList)
					{
						DevExpress.Data.UnboundColumnType colType = TWorkloadGridCommon.GetCorrespondingUnboundedType(TWorkloadGridCommon.SQLStatColumnName.Instance.GetColType(aSource, nameValuePair.Key));
						CreateExtraColumn("SQLInfoList", nameValuePair.Key, colType, aSource);
					}
				}

				if (aSQL.SQLKeyList != null)
				{
					foreach (var sqlKey in aSQL.SQLKeyList)
					{
						DevExpress.Data.UnboundColumnType colType = TWorkloadGridCommon.GetCorrespondingUnboundedType(TWorkloadGridCommon.SQLStatColumnName.Instance.GetColType(aSource, sqlKey.Key));
						CreateExtraColumn("SQLKeyList", sqlKey.Key, colType, aSource);
					}
				}
			}
		}

		/// <summary>
		/// Creates one read-only unbound column. Its name and field name are "Unbound_" plus list
		/// name plus key, so key X in SQLKeyList gives "Unbound_SQLKeyListX". The field name
		/// matches no property of the row. Tag stores the list and UnboundExpression the raw key,
		/// which gridViewSQL_CustomUnboundColumnData uses to look the value up.
		/// </summary>
		private void CreateExtraColumn(string aSourceList, string aFieldName, DevExpress.Data.UnboundColumnType aColType, CollectSource aSource)
		{
			var extraColumn = new GridColumn();
			extraColumn.Name = string.Format("Unbound_{0}{1}", aSourceList, aFieldName);
			extraColumn.FieldName = extraColumn.Name;
			extraColumn.Caption = TWorkloadGridCommon.SQLStatColumnName.Instance.GetDisplayColName(aSource, aFieldName);
			extraColumn.UnboundExpression = aFieldName;
			extraColumn.UnboundType = aColType;
			extraColumn.Tag = aSourceList;
			extraColumn.OptionsColumn.AllowEdit = false;
			extraColumn.OptionsColumn.ReadOnly = true;

			// Display format follows the unbound type, so numeric, date and text statistics are
			// formatted to match.
			TWorkloadGridCommon.SetColumnDisplayStringAccordingToUnboundedType(aColType, ref extraColumn);

			gridViewSQL.Columns.Add(extraColumn);
			// Tracking the column is what lets ClearAllExtraColumns remove it when a new
			// collection starts or the set is cleared.
			FExtraColumns.Add(extraColumn);
		}


		#endregion

		#region Actions

		/// <summary>
		/// Operations this page can run. Action gives the argument a different meaning for each of
		/// them.
		/// </summary>
		private enum Actions
		{
			None,
			GetSQLDetails,
			Collect,
			ResetCollect,
			ResetResult,
			Resume,
			OptimizeSQLInSQLab,
			OptimizeSQLInSQLabBaseline,
			OptimizeSQLInQueue,
		}

		/// <summary>
		/// Runs one page operation. The argument is a statement ID string for GetSQLDetails, a Set
		/// for Collect, Resume and the resets, a LabMode for the lab actions, and is not read for
		/// the queue action. Endisable runs after every action, and the method always returns null.
		/// </summary>
		private object Action(Actions action, object arg)
		{
			var aSet = arg as Set;
			// The ID copy of CurrentSet is taken before the switch, so CurrentSet must be non-null
			// for every action, including those that then use the argument's set.
			var aaSet = CurrentSet.IDCopy();

			switch (action)
			{
				case Actions.GetSQLDetails:
					// The request set carries a single statement with only its ID filled in, and
					// the controller answers synchronously with a list of sets.
					aaSet.SQLs = new WorkloadSQLs();
					var aSQL = new WorkloadSQL();
					aSQL.ID = arg as string;
					aaSet.SQLs.Add(aSQL);
					var aDetailResults = ExecuteInController(UIACommand.GetSQLDetails, aaSet)
						as List<Set>;
					// Only the first result set is used, and ReturnSQLDetail drops it again if the
					// focus moved meanwhile.
					if (aDetailResults.HasElement()) ReturnSQLDetail(aDetailResults[0]);
					break;
				case Actions.Collect:
					// Collection starts only if the concurrency and connection checks pass for
					// this set's source and target connections.
					if (IsActionAllowedCheckConnection(aSet.ID, Processing.Collect, aSet.SourceConnectionProfile, aSet.ConnectionProfile))
					{
						// Records this page as the one to show for the SQL tab, creating the
						// persisted UI state and its page map when missing.
						CurrentSet.UIPersist = CurrentSet.UIPersist ?? new UIPersist();
						CurrentSet.UIPersist.CurrentPage = CurrentSet.UIPersist.CurrentPage
							?? new Dictionary<UIATab, UIAPageMidLvl>();
						CurrentSet.UIPersist.CurrentPage[UIATab.SQL] = this;
						// A new collection may bring other statistics, so runtime columns are
						// cleared here and on the summary and index detail pages before it starts.
						ClearAllExtraColumns();
						base.BaseExecuteUIToUI(UIToUI.ClearExtraColumnWhenStartCollectSQL, UIAControl.GenDetailSummary, null);
						base.BaseExecuteUIToUI(UIToUI.ClearExtraColumnWhenStartCollectSQL, UIAControl.GenDetailIndex, null);
						// Its progress and end come back through ExecuteInUIFromUserControl to
						// ReturnUIAMain.
						ExecuteInController_Dispatcher(UIACommand.StartCollect, aSet);
					}
					break;
				case Actions.Resume:
					// move check here because there is another trigger for the resume in: btnRestart_Click
					if (IsActionAllowedCheckConnection(aSet.ID, Processing.Collect, aSet.SourceConnectionProfile, aSet.ConnectionProfile))
					{
						// The request is built from the given set, not from CurrentSet, so a
						// connection and schema chosen in btnRestart_Click are what the controller
						// receives.
						aaSet = aSet.IDCopy();
						// has checked above, so no worry here
						aaSet.ConnectionProfile = aSet.ConnectionProfile;
						aaSet.ParsingSchema = aSet.ParsingSchema;

						aaSet.SourceConnectionProfile = aSet.SourceConnectionProfile;
						aaSet.SourceParsingSchema = aSet.SourceParsingSchema;
						ExecuteInController_Dispatcher(UIACommand.Resume, aaSet);
					}
					break;
				// Skipped while the set's collect or advise check markers are set. Otherwise the
				// controller resets synchronously, and for the shown set every collection and
				// result field is cleared, including the statements, before the criteria page is
				// told.
				case Actions.ResetCollect:
					if (!ConcurrentHit(aSet.ID, Processing.CheckCollect)
						&& !ConcurrentHit(aSet.ID, Processing.CheckAdvise))
					{
						var aResults = ExecuteInController(UIACommand.ResetCollect, aSet.IDCopy())
							as List<Set>;
						foreach (var aaResult in aResults)
						{
							if (IsCurrent(aaResult))
							{
								// A returned None state is not applied, so the page keeps its
								// current state.
								if (aaResult.State != SetState.None) CurrentSet.State = aaResult.State;
								CurrentSet.AdvancedOption = null;
								CurrentSet.Best = null;
								CurrentSet.ErrorMessage = null;
								CurrentSet.Goal = Goal.Undefined;
								CurrentSet.RunMode = RunMode.Stopped;
								CurrentSet.Schedule = null;
								CurrentSet.SearchDuration = null;
								CurrentSet.SearchTime = null;
								CurrentSet.SQLCounters = null;
								CurrentSet.StopCondition = null;
								// Clearing the statements is what sets this branch apart from
								// ResetResult, which keeps the collected list.
								CurrentSet.SQLs = null;
								CurrentSet.Gens = null;
								CurrentSet.UpdatedPlanSQLID = TOracleCommon.DEFAULT_NUMBER;
								Endisable();
								Navigate(CurrentSet.State);
								// The criteria page gets the same argument, so it can reset its
								// own view for this set.
								base.BaseExecuteUIToUI(UIToUI.ResetCollect, UIAControl.CollectCriteria, arg);
							}
						}
					}
					break;
				// Same guards and clearing as ResetCollect except that CurrentSet.SQLs stays, so
				// the collected statements survive a result reset.
				case Actions.ResetResult:
					if (!ConcurrentHit(aSet.ID, Processing.CheckCollect)
						&& !ConcurrentHit(aSet.ID, Processing.CheckAdvise))
					{
						var aResults = ExecuteInController(UIACommand.ResetResult, aSet.IDCopy())
							as List<Set>;
						foreach (var aaResult in aResults)
						{
							if (IsCurrent(aaResult))
							{
								if (aaResult.State != SetState.None) CurrentSet.State = aaResult.State;
								CurrentSet.AdvancedOption = null;
								CurrentSet.Best = null;
								CurrentSet.ErrorMessage = null;
								CurrentSet.Goal = Goal.Undefined;
								CurrentSet.RunMode = RunMode.Stopped;
								CurrentSet.Schedule = null;
								CurrentSet.SearchDuration = null;
								CurrentSet.SearchTime = null;
								CurrentSet.SQLCounters = null;
								CurrentSet.StopCondition = null;
								CurrentSet.Gens = null;
								CurrentSet.UpdatedPlanSQLID = TOracleCommon.DEFAULT_NUMBER;
								Endisable();
								Navigate(CurrentSet.State);

								base.BaseExecuteUIToUI(UIToUI.ResetResult, UIAControl.CollectCriteria, arg);
							}
						}
					}
					break;
				// Both lab actions build the same request from the current connection, schema and
				// editor. They differ only in the LabMode passed by the button handler.
				case Actions.OptimizeSQLInSQLab:
					ExecuteInController_Dispatcher(UIACommand.WorkflowToSQLLab,
						TOracleCommon.ConstructWFSSQLToLab(
							CurrentSet.ConnectionProfile
							, CurrentSet.ParsingSchema
							, sqlTextEditorCtrl1
							, (LabMode)arg)
							 );
					break;
				case Actions.OptimizeSQLInSQLabBaseline:
					ExecuteInController_Dispatcher(UIACommand.WorkflowToSQLLab,
						TOracleCommon.ConstructWFSSQLToLab(
							CurrentSet.ConnectionProfile
							, CurrentSet.ParsingSchema
							, sqlTextEditorCtrl1
							, (LabMode)arg)
							 );
					break;
				// Sends the editor's statement to the optimization queue for the index
				// optimization module, using the current connection and parsing schema.
				case Actions.OptimizeSQLInQueue:
					ExecuteInController_Dispatcher(UIACommand.WorkflowToQueue,
						TOracleCommon.ConstructWFSSQLinQueue(
							CurrentSet.ConnectionProfile
							, CurrentSet.ParsingSchema
							, sqlTextEditorCtrl1
							, TBaseCommon.ProductModule.OptimizeIndexes)
							 );
					break;
			}

			// Runs for every action, including one that did nothing because a check failed, so the
			// controls always reflect the latest state.
			Endisable();

			return null;
		}


		#endregion

		#region Refresh
		/// <summary>
		/// Rebinds the grid only when CurrentSet.SQLs is a different collection. Rebinding also
		/// clears FCurrentSQLID so the next focus change loads details. The grid is refreshed and
		/// the count text updated in either case.
		/// </summary>
		public void RefreshForSQLsChange()
		{
			if (gridControlSQL.DataSource != CurrentSet.SQLs)
			{
				FCurrentSQLID = null;
				gridControlSQL.DataSource = CurrentSet.SQLs;
			}
			gridControlSQL.RefreshDataSource();
			RefreshCountText();
		}

		/// <summary>
		/// True only for a row holding a statement whose ID equals FCurrentSQLID. Group or other
		/// non-statement rows give false.
		/// </summary>
		private bool IsCurrentRowSQL(int handle)
		{
			var aSQL = gridViewSQL.GetRow(handle) as WorkloadSQL;
			return aSQL != null && FCurrentSQLID == aSQL.ID;
		}
		/// <summary>
		/// Looks for the current statement among the selected rows. When it is not there,
		/// FCurrentSQLID is cleared as a side effect and null returned. The method is also passed
		/// as the callback to GetRows and GetRowHandles.
		/// </summary>
		private WorkloadSQL GetCurrentRowSQL()
		{
			if (FCurrentSQLID == null) return null;

			foreach (var sql in gridViewSQL.GetRows<WorkloadSQL>(TActionScope.OnlySelected, GetCurrentRowSQL))
			{
				if (FCurrentSQLID == sql.ID)
					return sql;
			}

			FCurrentSQLID = null;
			return null;
		}
		/// <summary>
		/// The shared multi-select helper handles the mouse press, so a right click can open
		/// popupMenu1 without losing the current selection.
		/// </summary>
		private void gridViewSQL_MouseDown(object sender, MouseEventArgs e)
		{
			GridMultiSelectBehavior.InterceptMouseDown(sender, e, gridViewSQL, popupMenu1);
		}

		/// <summary>
		/// Selection decides which rows the menu items act on, so the controls are re-evaluated on
		/// every change.
		/// </summary>
		private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			Endisable();
		}
		/// <summary>
		/// Fetches details only for a data row, while this page is shown, and when the row's ID
		/// differs from FCurrentSQLID. Refocusing the same statement costs no controller call.
		/// </summary>
		private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			if (gridViewSQL.IsDataRow(e.FocusedRowHandle))
			{
				var aSQL = gridViewSQL.GetRow(e.FocusedRowHandle) as WorkloadSQL;
				if (IsCurrentPage() && FCurrentSQLID != aSQL.ID)
				{
					FCurrentSQLID = aSQL.ID;
					Action(Actions.GetSQLDetails, FCurrentSQLID);
				}
			}
		}

		/// <summary>
		/// Re-runs the focus handler on the row that already has focus, passing the same handle as
		/// both old and new, so details load without the user moving.
		/// </summary>
		private void LoadCurrentSQLDetail()
		{
			FCurrentSQLID = null;  // this ensure gridView1_FocusedRowChanged trigger the SQL detail update
			gridView1_FocusedRowChanged(null, new FocusedRowChangedEventArgs(gridViewSQL.FocusedRowHandle, gridViewSQL.FocusedRowHandle));
		}

		/// <summary>
		/// Abort and Pause both send a pause request, and the set's state decides what the
		/// controller does. Resume goes through Action so its connection checks apply.
		/// </summary>
		private void btnAbortPauseResume_Click(object sender, EventArgs e)
		{
			switch (DecideAbortPauseResumeMode())
			{
				case AbortPauseResumeMode.Abort:
				case AbortPauseResumeMode.Pause:
					DispatchPause(CurrentSet);
					break;
				case AbortPauseResumeMode.Resume:
					Action(Actions.Resume, CurrentSet);
					break;
			}
		}




		/// <summary>
		/// Shows zero when there is no set or no statement list.
		/// </summary>
		protected override string CountText()
		{
			var countSQL = 0;
			if (CurrentSet != null && CurrentSet.SQLs != null)
			{
				countSQL = CurrentSet.SQLs.Count;
			}

			return string.Format(rcUIA.CountSQL, countSQL);
		}
		#endregion

		#region Grid event handler
		/// <summary>
		/// Colours each cell of a statement row and blanks placeholder values. A system-ignored
		/// statement is grey only when its ID is at or below UpdatedPlanSQLID. With
		/// UpdatedPlanSQLID 7, a duplicate with ID 5 is grey, while one with ID 9 is coloured by
		/// its user flag. In-use rows are white when selected and black otherwise.
		/// </summary>
		private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			var aSQL = gridViewSQL.GetRow(e.RowHandle) as WorkloadSQL;
			if (CurrentSet != null && aSQL != null)
			{
				var aID = int.Parse(aSQL.ID);
				var userIgnore = aSQL.UserIgnore;
				var systemIgnore = aSQL.SystemIgnore;
				var foreColor = Color.Black;
				if ((systemIgnore == SystemIgnore.Invalid || systemIgnore == SystemIgnore.Duplicate || systemIgnore == SystemIgnore.Limit) && aID <= CurrentSet.UpdatedPlanSQLID)
					foreColor = Color.LightGray;
				else
					switch (userIgnore)
					{
						case UserIgnore.InUse:
							foreColor = gridViewSQL.IsRowSelected(e.RowHandle) ? Color.White : Color.Black;
							break;
						case UserIgnore.Ignore:
							foreColor = Color.LightGray;
							break;
						default:
							break;
					}
				e.Appearance.ForeColor = foreColor;

				// Null values, negative ints or doubles and the default-date sentinel are all
				// shown blank. A value of -1 therefore shows as an empty cell.
				if (e.CellValue == null
					|| e.CellValue is int && DisplayFormat.ParseDouble(e.CellValue.ToString()) < 0
					|| e.CellValue is double && DisplayFormat.ParseDouble(e.CellValue.ToString()) < 0
					|| e.CellValue is System.DateTime && (System.DateTime)e.CellValue == TOracleCommon.DEFAULT_DATETIME
					)
				{
					e.DisplayText = string.Empty;
					return;
				}
				else if (e.CellValue is System.DateTime)
				{
					e.DisplayText = DisplayFormat.ToDisplay((System.DateTime)e.CellValue);
					return;
				}
				else if (e.CellValue is SQLState)
				{
					var status = (SQLState)e.CellValue;
					e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
					// Statements beyond UpdatedPlanSQLID in a Completed, Accepted, Adviced or
					// Deleted state get their text through the SQLStateDisplay format. Statements
					// at or below it show the plain state text.
					if (aID <= CurrentSet.UpdatedPlanSQLID)
						e.DisplayText = UIAString.ToSQLState(status);
					else
					{
						switch (status)
						{
							case SQLState.Completed:
							case SQLState.Accepted:
							case SQLState.Adviced:
							case SQLState.Deleted:
								e.DisplayText = string.Format(rcUIA.SQLStateDisplay, UIAString.ToSQLState(status));
								break;
							default:
								e.DisplayText = UIAString.ToSQLState(status);
								break;
						}
					}
				}

			}
		}

		#endregion

		#region Button Event

		/// <summary>
		/// Viewing only navigates. Editing directly resets the collection. Editing with prompt
		/// resets only after the user confirms the warning.
		/// </summary>
		private void btnCriteria_Click(object sender, EventArgs e)
		{
			switch (DecideCriteriaButtonMode())
			{
				case CriteriaButtonMode.View:
					Navigate(UIAControl.CollectCriteria);
					break;
				case CriteriaButtonMode.EditDirectly:
					ResetCollect(CurrentSet);
					break;
				case CriteriaButtonMode.EditWithPrompt:
					if (ShowMessage.Warning(UIAString.Z_WarnResetToModifyCriteria, MessageBoxButtons.YesNo) == DialogResult.Yes)
						ResetCollect(CurrentSet);
					break;
			}
		}

		/// <summary>
		/// Restarts from the restarted state when no other set is active. The dialog picks the
		/// target connection and parsing schema. The criteria are saved with SCRestarted, the
		/// version info synced, and the run resumed with the new connection.
		/// </summary>
		private void btnRestart_Click(object sender, EventArgs e)
		{
			// 弹出窗口
			var aSet = CurrentSet.IDCopy();
			if (CheckOtherActiveSet(aSet.ID) == null)
			{
				using (var connForm = new frmSecondConnectionSchema(CurrentSet.ConnectionProfile, CurrentSet.ParsingSchema, true, true))
				{
					if (connForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
					{
						aSet.ConnectionProfile = connForm.ConnectionProfile;
						// An empty parsing user in the dialog falls back to the connection's
						// current schema, so the set never carries an empty parsing schema.
						aSet.ParsingSchema = !string.IsNullOrEmpty(connForm.ParsingUser) ?
							connForm.ParsingUser :
							TConnectionManager.GetCurrentSchema(connForm.ConnectionProfile);

						aSet.SourceConnectionProfile = CurrentSet.SourceConnectionProfile;
						aSet.SourceParsingSchema = CurrentSet.SourceParsingSchema;
						aSet.CollectCriteria = CurrentSet.CollectCriteria;
						// The criteria are saved before the resume, so the controller sees the set
						// in the restarted state.
						SaveCollectCriteria(aSet, SetState.SCRestarted);

						//sync the server version info
						SaveOracleMajorVersion(CurrentSet, aSet.ConnectionProfile);

						Action(Actions.Resume, aSet);
					}
				}
			}
		}

		#endregion

		#region Sub-Endisable Logic

		/// <summary>
		/// Maps state to the shared button. Filling or pausing the plan gives Pause, or no button
		/// when the run mode is Started. Paused plan gives Resume, filling or aborting SQL gives
		/// Abort, and every other state gives None.
		/// </summary>
		private AbortPauseResumeMode DecideAbortPauseResumeMode()
		{
			var s = CurrentSet.State;
			switch (s)
			{
				case SetState.SCFillingPlan:
				case SetState.SCPausingPlan:
					{
						if (CurrentSet.RunMode == RunMode.Started)
						{
							return AbortPauseResumeMode.None;
						}
						return AbortPauseResumeMode.Pause;
					}
				case SetState.SCPausedPlan:
					{
						return AbortPauseResumeMode.Resume;
					}
				case SetState.SCAbortingSQL:
				case SetState.SCFillingSQL:
					{
						return AbortPauseResumeMode.Abort;
					}
			}
			return AbortPauseResumeMode.None;
		}

		/// <summary>
		/// After an aborted or failed collection, the criteria can be edited directly when nothing
		/// was collected and only with a prompt otherwise. Once filled, paused or failed in
		/// planning, they can only be viewed when statements exist and edited with a prompt when
		/// none do.
		/// </summary>
		private CriteriaButtonMode DecideCriteriaButtonMode()
		{
			switch (CurrentSet.State)
			{
				case SetState.SCAbortedSQL:
				case SetState.SCErrorFillingSQL:
					if (CurrentSet.SQLs.HasElement())
						return CriteriaButtonMode.EditWithPrompt;
					else
						return CriteriaButtonMode.EditDirectly;
				case SetState.SCAllFilled:
				case SetState.SCPausedPlan:
				case SetState.SCErrorFillingPlan:

					if (CurrentSet.SQLs.HasElement())
						return CriteriaButtonMode.View;
					else
						return CriteriaButtonMode.EditWithPrompt;
				default:
					return CriteriaButtonMode.View;
			}
		}
		/// <summary>
		/// Outcomes of DecideCriteriaButtonMode, read by btnCriteria_Click and by Endisable for the
		/// caption.
		/// </summary>
		private enum CriteriaButtonMode
		{
			None,
			View,
			EditDirectly,
			EditWithPrompt,
		}

		/// <summary>
		/// Outcomes of DecideAbortPauseResumeMode, read by btnAbortPauseResume_Click and by
		/// Endisable for the button.
		/// </summary>
		private enum AbortPauseResumeMode
		{
			None,
			Abort,
			Pause,
			Resume,
		}
		#endregion

		#region Static Text Handling
		/// <summary>
		/// Recomputes the page's controls, but only when a set exists and this page is shown. It
		/// works out whether statements may be marked, the warning banner, the abort, pause and
		/// resume button, the criteria caption, the restart and process buttons, the status text
		/// and the progress bar.
		/// </summary>
		public override void Endisable()
		{
			#region Statics
			if (CurrentSet != null)
				if (IsCurrentPage())
				{
					// Layout is suspended across all the visibility and text changes and resumed
					// once at the end.
					this.SuspendLayout();

					// With && binding tighter than ||, marking is allowed when the set is neither
					// aborted nor in reset error and may start processing, or is restarted. The
					// run mode must also be Stopped and no generations may exist. A restarted set
					// with run mode Started gives false.
					var mgmtCallable = (CurrentSet.State != SetState.SCAbortedSQL
						&& CurrentSet.State != SetState.SCErrorResetResult
						&& UIAState.IsCollectStageCanStartProcess(CurrentSet.State)
						|| CurrentSet.State == SetState.SCRestarted)
						&& CurrentSet.RunMode == RunMode.Stopped
						&& !CurrentSet.Gens.HasElement();

					//Include button logic
					btnSetSQLInUse.Enabled = grdColIgnore.OptionsColumn.AllowEdit = btnSetSQLIgnore.Enabled = barSubItem1.Enabled = mgmtCallable;
					// ReadOnly is set to the opposite of AllowEdit, so the Ignore checkbox column
					// is editable exactly when the menu items are enabled.
					grdColIgnore.OptionsColumn.ReadOnly = !mgmtCallable;

					var state = DecideState(CurrentSet.State, CurrentSet.RunMode, UIAUtil.HasScheduleSetting(CurrentSet), CurrentSet.HasError());


					string msg, extraMsg, linkMsg, warningContent;
					UIAString.StateMessage(CurrentSet, state, Z_TryAgain, out msg, out extraMsg, out linkMsg, out warningContent);


					var warningContentWithHyperlink = string.Empty;

					// Banner priority: the reset-result error first, then any other error, then
					// the cases where marking is not allowed. The banner is hidden only when
					// marking is allowed.
					if (CurrentSet.State == SetState.SCErrorResetResult)
					{
						warningContentWithHyperlink = RTF.WrapInHeader(Z_Reset_ResetResultError);
						// The banner is re-rendered only when its RTF differs from the last one,
						// because Endisable runs on many events.
						if (prevYellowContent != warningContentWithHyperlink)
						{
							rchEdt.RtfFormatWithLink(warningContentWithHyperlink, new RichEditLink(rcUIA.TryAgain, Z_LinkID_Reset));
							prevYellowContent = warningContentWithHyperlink;
						}
						pnlTop.Visible = true;
					}
					else if (CurrentSet.HasError())
					{
						// Errors after statement collection point to resetting the workload. The
						// collection error itself shows the status message with a link to edit
						// criteria.
						if (CurrentSet.State != SetState.SCErrorFillingSQL)
						{
							warningContentWithHyperlink = RTF.WrapInHeader(rcUIA.TheSQLWorkloadCannotBeModifiedAsThereWasErrorDuringTheIndexOptimization0);
							if (prevYellowContent != warningContentWithHyperlink)
							{
								rchEdt.RtfFormatWithLink(warningContentWithHyperlink, new RichEditLink(Z_LinkText_ResetWorkload, Z_LinkID_Reset));
								prevYellowContent = warningContentWithHyperlink;
							}
						}
						else
						{
							warningContentWithHyperlink = RTF.WrapInHeader(UIAString.EnsureFullstop(UIAString.ToStatusMessage(CurrentSet.State, CurrentSet.Progress)) + " " + rcUIA.Click0ToResetTheWorkload);
							if (prevYellowContent != warningContentWithHyperlink)
							{
								rchEdt.RtfFormatWithLink(warningContentWithHyperlink, new RichEditLink(rcUIA.hyperlink_EditCriteria, Z_LinkID_EditCriteria));
								prevYellowContent = warningContentWithHyperlink;
							}
						}
						pnlTop.Visible = true;

					}
					else if (!mgmtCallable)
					{
						// An aborted collection links to editing the criteria. When neither branch
						// here matches, pnlTop.Visible is left as it was.
						if (CurrentSet.State == SetState.SCAbortedSQL)
						{
							warningContentWithHyperlink = RTF.WrapInHeader(rcUIA.TheSQLCollectionHasBeenAbortedClick0ToResetTheWorkload);

							if (prevYellowContent != warningContentWithHyperlink)
							{
								rchEdt.RtfFormatWithLink(warningContentWithHyperlink, new RichEditLink(rcUIA.hyperlink_EditCriteria, Z_LinkID_EditCriteria));
								prevYellowContent = warningContentWithHyperlink;
							}

							pnlTop.Visible = true;
						}
						else if (CurrentSet.RunMode != RunMode.Stopped
							|| CurrentSet.State != SetState.SCAllFilled
								&& CurrentSet.State != SetState.SCFillingPlan
								&& CurrentSet.State != SetState.SCFillingSQL
								&& CurrentSet.State != SetState.SCPausedPlan
								&& CurrentSet.State != SetState.SCPausingPlan)
						{
							// Started or scheduled work, or a state past the collection states,
							// means the workload can no longer be changed, and the banner offers a
							// reset.
							warningContentWithHyperlink = RTF.WrapInHeader(rcUIA.TheSQLWorkloadCannotBeModifiedAsTheIndexOptimizationHasBeenStarted0);
							if (prevYellowContent != warningContentWithHyperlink)
							{
								rchEdt.RtfFormatWithLink(warningContentWithHyperlink, new RichEditLink(Z_LinkText_ResetWorkload, Z_LinkID_Reset));
								prevYellowContent = warningContentWithHyperlink;
							}
							pnlTop.Visible = true;
						}
					}
					else
					{
						pnlTop.Visible = false;
					}

					// True while a pause check for this set is pending and the run mode is already
					// Stopped. The abort and pause button is disabled during it.
					var isPauseResumeChecking = ConcurrentHit(CurrentSet.ID, Processing.CheckPause) && CurrentSet.RunMode == RunMode.Stopped;

					marqueeAbortPause1.Visible = false;

					// Always hide marquee. Spec change.
					if (isPauseResumeChecking)
					{
						// The marquee takes the button's place and gets a state-specific text,
						// though every branch leaves it hidden.
						marqueeAbortPause1.Location = this.btnAbortPauseResume.Location;
						marqueeAbortPause1.Size = btnAbortPauseResume.Size;
						switch (CurrentSet.State)
						{
							case SetState.SCAbortingSQL:
								marqueeAbortPause1.Visible = false;
								marqueeAbortPause1.Text = rcUIA.marqueeAbortPause_AbortingSQLCollection;
								break;
							case SetState.SCPausingPlan:
								// 被触发；并且循环里面还没有得到一次反馈
								marqueeAbortPause1.Visible = false;
								marqueeAbortPause1.Text = rcUIA.marqueeAbortPause_PausingSQLValidation;
								break;
							default:
								marqueeAbortPause1.Text = "";
								break;
						}
					}
					else
					{
						marqueeAbortPause1.Text = "";
					}

					// this is done because when runmode = started, active page can not be switched away.
					var abortPauseResumeMode = DecideAbortPauseResumeMode();



					// Abort and Pause are disabled during a pending pause check so the request is
					// not sent twice. Resume stays enabled, and None hides the button.
					switch (abortPauseResumeMode)
					{
						case AbortPauseResumeMode.Abort:
							btnAbortPauseResume.Visible = true;
							btnAbortPauseResume.Enabled = !isPauseResumeChecking;
							btnAbortPauseResume.Text = rcUIA.Abort;
							btnAbortPauseResume.Image = Quest.Tuning.Oracle.UIA.Properties.Resources.qso_Abort;
							break;
						case AbortPauseResumeMode.Pause:
							btnAbortPauseResume.Visible = true;
							btnAbortPauseResume.Enabled = !isPauseResumeChecking;
							btnAbortPauseResume.Text = rcUIA.PaUse;
							btnAbortPauseResume.Image = Quest.Tuning.Oracle.UIA.Properties.Resources.pause;
							break;
						case AbortPauseResumeMode.Resume:
							btnAbortPauseResume.Visible = true;
							btnAbortPauseResume.Enabled = true;
							btnAbortPauseResume.Text = rcUIA.Resume;
							btnAbortPauseResume.Image = Quest.Tuning.Oracle.UIA.Properties.Resources.resume;
							break;
						default:
							btnAbortPauseResume.Visible = false;
							break;
					}



					//Criteria button logic
					switch (DecideCriteriaButtonMode())
					{
						case CriteriaButtonMode.View:
							btnCriteria.Text = rcUIA.ViewCriteria;
							break;
						case CriteriaButtonMode.EditDirectly:
						case CriteriaButtonMode.EditWithPrompt:
							btnCriteria.Text = rcUIA.btn_EditCriteria;
							break;
					}

					// Restart is offered only in the restarted state and not while a collect check
					// is pending. Process is hidden in the restarted and reset-error states.
					btnRestart.Visible = CurrentSet.State == SetState.SCRestarted
						&& !ConcurrentHit(CurrentSet.ID, Processing.CheckCollect);

					btnProcess.Visible = CurrentSet.State != SetState.SCRestarted && CurrentSet.State != SetState.SCErrorResetResult;

					// The status bar and progress bar are updated on the same pass, so they match
					// the controls just set.
					StatusMessage();

					RefreshProgressBar(CurrentSet);

					this.ResumeLayout();
				}
			#endregion

		}

		/// <summary>
		/// Uses an empty message when no set is loaded, so the status bar slot is cleared rather
		/// than left with the last set's text.
		/// </summary>
		private void StatusMessage()
		{

			var statusMessage = "";
			if (CurrentSet != null)
				statusMessage = UIAString.ToStatusMessage(CurrentSet.State, CurrentSet.Progress);

			SetStatusText(TStatusBarID.Message01, CurrentSet, statusMessage);
		}
		#endregion

		#region Page sub-methods

		/// <summary>
		/// Resets the page when no set is shown. It unbinds the grid, removes the runtime columns
		/// after saving their layout, clears FCurrentSQLID and empties the plan, text, tree and
		/// information panes.
		/// </summary>
		private void Clear()
		{
			gridControlSQL.DataSource = null;
			gridControlSQL.RefreshDataSource();
			ClearAllExtraColumns();

			FCurrentSQLID = null;
			ucExplainPlan1_ParsedPlan.Clear();
			ucExplainPlan1_ParsedPlan.ClearDBMSXPlan();

			sqlTextEditorCtrl1.SQLText = "";
			this.trlSQLStatistics.ClearNodes();
			ucHtmlSQLInfo1.UpdateAndGenerateHtml(HTMLFilePrefix.UIA, HTMLInfo.BlankSQLInformation(HTMLFilePrefix.UIA, null));

		}

		/// <summary>
		/// Opens the page. When the set's statement list is complete it binds and shows it at once.
		/// Otherwise it asks the controller to load only the statements and marks the set with
		/// LoadSet until ReturnLoadSet ends it.
		/// </summary>
		public override void LoadPageContent()
		{
			if (NeedLoad)
			{
				if (CurrentSet != null)
				{
					// load whole sqls
					var hasWholeSqls = CurrentSet.SQLs.HasElement();
					if (CurrentSet.SQLs.HasElement())
					{
						// A list counts as complete when the last statement's ID equals Count
						// minus 1, which holds for IDs numbered 0 to n-1. With ten statements the
						// last ID must be "9"; a last ID of "12" forces a reload.
						var countOfLastCopy = CurrentSet.SQLs.Count - 1;
						var hasLastCopy = CurrentSet.SQLs[countOfLastCopy].ID == countOfLastCopy.ToString();
						if (!hasLastCopy)
							hasWholeSqls = false;
					}
					if (!hasWholeSqls)
					{
						Set aSet = CurrentSet.IDCopy();
						aSet.Datatypes = new List<Datatype>();
						aSet.Datatypes.Add(Datatype.SQLs);
						// The marker is added before dispatch, so concurrency checks see the load
						// from the moment it is requested.
						ConcurrentAdd(aSet.ID, Processing.LoadSet);
						ExecuteInController_Dispatcher(UIACommand.LoadSet, aSet);
					}
					else
					{
						// The grid is bound before the columns are created and the details loaded,
						// so the focused row exists when LoadCurrentSQLDetail runs.
						RefreshForSQLsChange();
						CreateAllExtraColumns(CurrentSet.SQLs);
						LoadCurrentSQLDetail();
					}
				}
			}
			base.LoadPageContent();
		}

		private void ReturnLoadSet(CommandReturn aResult, Set aSet)
		{
			// The load's end ends its marker even when the set is no longer shown (the load waits
			// for a running search of the set).
			if (aResult.Type == ReturnType.Return)
				ConcurrentRemove(aSet.ID, Processing.LoadSet);
			// Everything after the marker removal applies only when the loaded set is the one
			// shown.
			if (IsCurrent(aSet))
			{
				switch (aResult.Type)
				{
					// Stopped delivers a batch of statements, which is merged like collection
					// progress.
					case ReturnType.Stopped:
						if (IsCurrent(aSet))
						{
							ReturnSQLList(aSet);
							Endisable();
						}
						break;
					// Return ends the load. Details are loaded if missing, the statement field
					// types are fixed for the source, and the grid is redrawn with them.
					case ReturnType.Return:
						if (!HasDetail())
						{
							LoadCurrentSQLDetail();
						}
						if (CurrentSet.SQLs != null)
						{
							TWorkloadGridCommon.FixWorkloadSQLsDataType(ref CurrentSet.SQLs, CurrentSet.CollectCriteria.Source);
							gridControlSQL.RefreshDataSource();
						}
						Endisable();
						break;
				}
			}
		}

		#endregion

		#region Res
		/// <summary>
		/// Collection that found no statements cannot go on to processing, so the user is told to
		/// restart with other criteria instead of navigating. CurrentSet.SQLs must be non-null for
		/// this check.
		/// </summary>
		private void btnProcess_Click(object sender, EventArgs e)
		{
			// 给个提示
			if (CurrentSet.State == SetState.SCAllFilled && CurrentSet.SQLs.Count == 0)
			{
				ShowMessage.Information(rcUIA.NoSQLToWorkOnRestartWithADifferentCriteriaToCollectAgain, rcUIA.NoSQLCollected, MessageBoxButtons.OK);
				return;
			}

			Navigate(UIAControl.Process);
		}

		#endregion

		#region Event hanlder for bar

		/// <summary>
		/// Governs only the Ignore column. In-use or ignored statements may be toggled unless they
		/// are system-ignored at or below UpdatedPlanSQLID. Any other user-ignore value cancels
		/// editing.
		/// </summary>
		private void gridView1_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			var aSQL = gridViewSQL.GetRow(gridViewSQL.FocusedRowHandle) as WorkloadSQL;
			if (CurrentSet != null && aSQL != null)
			{
				var aID = int.Parse(aSQL.ID);
				if (gridViewSQL.FocusedColumn == grdColIgnore)
				{
					var userIgnore = aSQL.UserIgnore;
					var systemIgnore = aSQL.SystemIgnore;
					switch (userIgnore)
					{
						case UserIgnore.InUse:
						case UserIgnore.Ignore:
							if (aID <= CurrentSet.UpdatedPlanSQLID)
								e.Cancel = (systemIgnore == SystemIgnore.Invalid || systemIgnore == SystemIgnore.Duplicate || systemIgnore == SystemIgnore.Limit);
							else
								e.Cancel = false;
							break;
						default:
							e.Cancel = true;
							break;
					}
				}
			}
		}

		/// <summary>
		/// Sends one usage event for a statement marked ignored.
		/// </summary>
		private void UsageStatistics_OptimizeIndexes_UserMarkSQL_Ignored()
		{
			UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeIndexes", "OptimizeIndexes UserMarkSQL Ignored");
		}

		/// <summary>
		/// Sends one usage event for a statement marked in use.
		/// </summary>
		private void UsageStatistics_OptimizeIndexes_UserMarkSQL_InUse()
		{
			UserStatisticsCollector.Instance.SendFeatureEvent("OptimizeIndexes", "OptimizeIndexes UserMarkSQL InUse");
		}

		/// <summary>
		/// Sends the rows' statements to the controller with the new flag in one synchronous
		/// IgnoreSQLs call. It then sets the flag on each sent statement object and refreshes the
		/// rows.
		/// </summary>
		private void SetUserIgnore(UserIgnore ignore, IEnumerable<int> rowHandles)
		{
			var ignoreSQL = new IgnoreSQLs();
			ignoreSQL.Ignore = ignore;
			ignoreSQL.Set = CurrentSet.IDCopy();
			ignoreSQL.Set.SQLs = new WorkloadSQLs();
			foreach (int handle in rowHandles)
			{
				var aSQL = gridViewSQL.GetRow(handle) as WorkloadSQL;
				ignoreSQL.Set.SQLs.Add(aSQL);
			}
			ExecuteInController(UIACommand.IgnoreSQLs, ignoreSQL);


			foreach (var aSQL in ignoreSQL.Set.SQLs)
			{
				// One usage event is sent per statement, so marking 20 rows sends 20 events.
				switch (ignore)
				{
					case UserIgnore.InUse:
						UsageStatistics_OptimizeIndexes_UserMarkSQL_InUse();
						break;
					case UserIgnore.Ignore:
						UsageStatistics_OptimizeIndexes_UserMarkSQL_Ignored();
						break;
					default:
						break;
				}

				aSQL.UserIgnore = ignore;
			}
			// if the ignore fails, the status in client and datastore can not synch any more
			foreach (int handle in rowHandles)
			{
				gridViewSQL.RefreshRow(handle);
			}

			// Commits the focused row after the row refreshes, so the checkbox editor does not
			// keep its old value.
			gridViewSQL.UpdateCurrentRow();
		}

		/// <summary>
		/// The menu items act on IncludeAll rows, while the checkbox acts only on the current row.
		/// </summary>
		private void btnSetSQLInUse_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetUserIgnore(UserIgnore.InUse, gridViewSQL.GetRowHandles<WorkloadSQL>(TActionScope.IncludeAll, GetCurrentRowSQL));
		}

		private void btnSetSQLIgnore_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetUserIgnore(UserIgnore.Ignore, gridViewSQL.GetRowHandles<WorkloadSQL>(TActionScope.IncludeAll, GetCurrentRowSQL));
		}

		/// <summary>
		/// The grid's own menu is replaced by the shared popup menu, shown at the mouse position.
		/// </summary>
		private void gridView1_ShowGridMenu(object sender, GridMenuEventArgs e)
		{
			TCommonPopupActions.GridView.ShowGridMenu(sender, e, popupMenu1, MousePosition, false, false);
		}
		/// <summary>
		/// Runs the next queued reset once the running command has returned. Only ResetCollect and
		/// ResetResult are dequeued; any other command at the head stays in the queue.
		/// </summary>
		private void HandleChainCommand()
		{
			if (CurrentSet != null && CurrentSet.UIPersist != null && CurrentSet.UIPersist.ChainCommand != null && CurrentSet.UIPersist.ChainCommand.Count > 0)
			{
				var command = CurrentSet.UIPersist.ChainCommand.Peek();
				switch (command)
				{
					case UIACommand.ResetCollect:
						CurrentSet.UIPersist.ChainCommand.Dequeue();
						Action(Actions.ResetCollect, CurrentSet);
						break;
					case UIACommand.ResetResult:
						CurrentSet.UIPersist.ChainCommand.Dequeue();
						Action(Actions.ResetResult, CurrentSet);
						break;

				}
			}
		}
		#endregion

		#region Method
		/// <summary>
		/// Details count as loaded only when both the editor text and the plan XML are non-empty,
		/// so a statement without a plan keeps being retried.
		/// </summary>
		private bool HasDetail()
		{
			return !string.IsNullOrEmpty(sqlTextEditorCtrl1.SQLText)
				&& !string.IsNullOrEmpty(ucExplainPlan1_ParsedPlan.Xml);
		}
		#endregion

		#region Layout
		/// <summary>
		/// Saves the dock layout, statistics tree, plan preferences, grid layout for the current
		/// source and the editor toolbar, each to its own file.
		/// </summary>
		public void SaveLayout()
		{
			SaveLoadLayout.SaveDockManager(dockManager1, Z_Layout_Dock);
			SaveLoadLayout.SaveTreeList(this.trlSQLStatistics, Z_Layout_Tree);
			ucExplainPlan1_ParsedPlan.SavePlanUserPreference(Z_Layout_Plan, null);
			SaveMultiversionLayout();
			SaveLoadLayout.SaveBarManager(sqlTextEditorCtrl1.DevBarManager, Z_Layout_TextEditorBar);
		}
		/// <summary>
		/// Restores the same five parts. Each loader is also given the layouts resource manager,
		/// and the grid part follows the current set's source.
		/// </summary>
		public void LoadLayout()
		{
			ucExplainPlan1_ParsedPlan.LoadPlanUserPreference(Z_Layout_Plan);
			SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, dockManager1, Z_Layout_Dock);
			SaveLoadLayout.LoadTreeList(TOracleCommon.rsLayoutsRM, this.trlSQLStatistics, Z_Layout_Tree);
			LoadMultiversionLayout();
			SaveLoadLayout.LoadBarManager(TOracleCommon.rsLayoutsRM, sqlTextEditorCtrl1.DevBarManager, Z_Layout_TextEditorBar);
		}
		/// <summary>
		/// Deletes every layout file this page writes, including all four sources' grid pairs,
		/// whichever source is current.
		/// </summary>
		public static void ResetLayout()
		{
			ucExplainPlan.ResetDefaultLayout(Z_Layout_Plan);
			SaveLoadLayout.DeleteLayout(Z_Layout_Dock);
			SaveLoadLayout.DeleteLayout(Z_Layout_Tree);
			SaveLoadLayout.DeleteLayout(Z_Layout_Grid_AWR);
			SaveLoadLayout.DeleteLayout(Z_Layout_Grid_AWR_Multiversion);
			SaveLoadLayout.DeleteLayout(Z_Layout_Grid_PA);
			SaveLoadLayout.DeleteLayout(Z_Layout_Grid_PA_Multiversion);
			SaveLoadLayout.DeleteLayout(Z_Layout_Grid_SQLArea);
			SaveLoadLayout.DeleteLayout(Z_Layout_Grid_SQLArea_Multiversion);
			SaveLoadLayout.DeleteLayout(Z_Layout_Grid_Manual);
			SaveLoadLayout.DeleteLayout(Z_Layout_Grid_Manual_Multiversion);
			SaveLoadLayout.DeleteLayout(Z_Layout_TextEditorBar);
		}
		/// <summary>
		/// Saves the grid under the current source's pair of files. Nothing is saved without a set
		/// or criteria, or for any other source.
		/// </summary>
		public void SaveMultiversionLayout()
		{
			if (CurrentSet != null)
			{
				if (CurrentSet.CollectCriteria != null)
					switch (CurrentSet.CollectCriteria.Source)
					{
						case CollectSource.AWR:
							SaveLoadLayout.SaveGridViewAndMultiversionLayout(gridViewSQL, Z_Layout_Grid_AWR, Z_Layout_Grid_AWR_Multiversion);
							break;
						case CollectSource.ActiveSession:
							SaveLoadLayout.SaveGridViewAndMultiversionLayout(gridViewSQL, Z_Layout_Grid_PA, Z_Layout_Grid_PA_Multiversion);
							break;
						case CollectSource.SQLArea:
							SaveLoadLayout.SaveGridViewAndMultiversionLayout(gridViewSQL, Z_Layout_Grid_SQLArea, Z_Layout_Grid_SQLArea_Multiversion);
							break;
						case CollectSource.Manual:
							SaveLoadLayout.SaveGridViewAndMultiversionLayout(gridViewSQL, Z_Layout_Grid_Manual, Z_Layout_Grid_Manual_Multiversion);
							break;
					}
			}
		}
		/// <summary>
		/// Loads the grid layout for the current source. The two sort modes are then forced back to
		/// Custom, so a restored layout cannot turn off gridViewSQL_CustomColumnSort for the name
		/// and Ignore columns.
		/// </summary>
		public void LoadMultiversionLayout()
		{
			if (CurrentSet != null)
			{
				if (CurrentSet.CollectCriteria != null)
					switch (CurrentSet.CollectCriteria.Source)
					{
						case CollectSource.AWR:
							SaveLoadLayout.LoadGridViewAndMultiversionLayout(TOracleCommon.rsLayoutsRM, gridViewSQL, Z_Layout_Grid_AWR, Z_Layout_Grid_AWR_Multiversion);
							break;
						case CollectSource.ActiveSession:
							SaveLoadLayout.LoadGridViewAndMultiversionLayout(TOracleCommon.rsLayoutsRM, gridViewSQL, Z_Layout_Grid_PA, Z_Layout_Grid_PA_Multiversion);
							break;
						case CollectSource.SQLArea:
							SaveLoadLayout.LoadGridViewAndMultiversionLayout(TOracleCommon.rsLayoutsRM, gridViewSQL, Z_Layout_Grid_SQLArea, Z_Layout_Grid_SQLArea_Multiversion);
							break;
						case CollectSource.Manual:
							SaveLoadLayout.LoadGridViewAndMultiversionLayout(TOracleCommon.rsLayoutsRM, gridViewSQL, Z_Layout_Grid_Manual, Z_Layout_Grid_Manual_Multiversion);
							break;
					}
			}

			grdColSQLName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			grdColIgnore.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
		}
		#endregion

		#region Override
		/// <summary>
		/// Subscribes to the shared set-change event once, on the page's first load.
		/// </summary>
		protected override void OnFirstLoad()
		{
			base.OnFirstLoad();
			UIAMidLvl.OnSetChanging += new CurrentSetChangeEventHandler(ucUIACollect_OnSetChanging);
		}

		/// <summary>
		/// A change to no set clears the grid, the columns and the detail panes.
		/// </summary>
		private void ucUIACollect_OnSetChanging(object sender, CurrentSetChangeEventArgs e)
		{
			if (e.NewSet == null)
			{
				Clear();
			}
		}

		/// <summary>
		/// A new set restores the grid layout for its source.
		/// </summary>
		protected override void CurrentSetChanged(CurrentSetChangeEventArgs aChangeInfo)
		{
			base.CurrentSetChanged(aChangeInfo);
			if (aChangeInfo.NewSet != null)
			{
				LoadMultiversionLayout();
			}
		}

		private void marqueeAbortPause1_EditValueChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Supplies values for unbound columns. Extra columns read their list, chosen by Tag, at
		/// the key in UnboundExpression. The Ignore column gets the include flag and the Note
		/// column the ignore text.
		/// </summary>
		private void gridViewSQL_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
		{
			var aSQL = e.Row as WorkloadSQL;
			if (aSQL != null)
			{
				if (e.Column.Tag != null)
				{
					var sourceList = (e.Column.Tag).ToString();
					if (sourceList.Equals(C_SQLStat_ActualStatList))
					{
						e.Value = aSQL.ActualStatList.Total[e.Column.UnboundExpression];
					}
					else if (sourceList.Equals("SQLInfoList"))
					{
						e.Value = aSQL.SQLInfoList[e.Column.UnboundExpression];
					}
					else if (sourceList.Equals("SQLKeyList"))
					{
						e.Value = aSQL.SQLKeyList[e.Column.UnboundExpression];
					}
				}

				if (e.Column == grdColIgnore)
				{
					e.Value = GetSQLIncludeValue(aSQL);
				}
				else if (e.Column == grdColNote)
				{
					e.Value = GetSQLIgnoreText(aSQL);
				}
			}
		}

		/// <summary>
		/// The lab button runs its statement in target mode.
		/// </summary>
		private void sqlTextEditorCtrl1_OnClickOptimizeInSQLabBtn()
		{
			Action(Actions.OptimizeSQLInSQLab, LabMode.Target);
		}

		/// <summary>
		/// The baseline button runs its statement in baseline mode.
		/// </summary>
		private void sqlTextEditorCtrl1_OnClickOptimizeInSQLabBaselineBtn()
		{
			Action(Actions.OptimizeSQLInSQLabBaseline, LabMode.Baseline);
		}

		/// <summary>
		/// The queue button passes the set, though the queue action builds its request from
		/// CurrentSet.
		/// </summary>
		private void sqlTextEditorCtrl1_OnClickOptimizeInOptimizationQueueBtn()
		{
			Action(Actions.OptimizeSQLInQueue, CurrentSet);
		}

		/// <summary>
		/// A system reason (Invalid, Duplicate or Limit) always wins over the user flag here,
		/// whatever UpdatedPlanSQLID is, unlike the colour, checkbox and sort rules.
		/// </summary>
		private string GetSQLIgnoreText(WorkloadSQL aSQL)
		{
			var ignoreText = "";

			var userIgnore = aSQL.UserIgnore;
			var systemIgnore = aSQL.SystemIgnore;
			switch (systemIgnore)
			{
				case SystemIgnore.Invalid:
				case SystemIgnore.Duplicate:
				case SystemIgnore.Limit:
					ignoreText = SQLWorkloadString.ToDisplayText(systemIgnore);
					break;
				default:
					ignoreText = UIAString.ToDisplayText(userIgnore);
					break;

			}
			return ignoreText;

		}

		/// <summary>
		/// Starts as included. It is unchecked for system-ignored statements at or below
		/// UpdatedPlanSQLID, and for statements the user ignored. Other user-ignore values keep
		/// true.
		/// </summary>
		private bool GetSQLIncludeValue(WorkloadSQL aSQL)
		{
			var isChecked = true;

			if (CurrentSet != null & aSQL != null)
			{
				var aID = int.Parse(aSQL.ID);
				var userIgnore = aSQL.UserIgnore;
				var systemIgnore = aSQL.SystemIgnore;
				if ((systemIgnore == SystemIgnore.Invalid || systemIgnore == SystemIgnore.Duplicate || systemIgnore == SystemIgnore.Limit) && aID <= CurrentSet.UpdatedPlanSQLID)
					isChecked = false;
				else
					switch (userIgnore)
					{
						case UserIgnore.InUse:
							isChecked = true;
							break;
						case UserIgnore.Ignore:
							isChecked = false;
							break;
					}
			}

			return isChecked;
		}
		#endregion

		/// <summary>
		/// Checking marks the current row in use and unchecking marks it ignored. Only the focused
		/// row is sent.
		/// </summary>
		private void repositoryItemCheckEdit_Ignore_CheckedChanged(object sender, EventArgs e)
		{
			if ((sender as DevExpress.XtraEditors.CheckEdit).Checked)
			{
				SetUserIgnore(UserIgnore.InUse, gridViewSQL.GetRowHandles<WorkloadSQL>(TActionScope.OnlyCurrent, GetCurrentRowSQL));
			}
			else
			{
				SetUserIgnore(UserIgnore.Ignore, gridViewSQL.GetRowHandles<WorkloadSQL>(TActionScope.OnlyCurrent, GetCurrentRowSQL));
			}
		}

		/// <summary>
		/// The reset link asks for confirmation. If the set is working with a collect or advise
		/// check pending, ResetResult is queued and a pause dispatched, and HandleChainCommand runs
		/// it when the pause returns; otherwise it resets at once. The edit link clicks the
		/// criteria button.
		/// </summary>
		private void rchEdt_LinkClicked(object sender, LinkClickedEventArgs e)
		{
			var args = e as QLinkClickedEventArgs;
			if (args != null)
			{
				if (args.LinkID.Equals(Z_LinkID_Reset))
				{
					if (ShowMessage.Warning(rcUIA.Warn_ResetResult, MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						if (UIAState.IsProcessWorking(CurrentSet.State) && (ConcurrentHit(CurrentSet.ID, Processing.CheckCollect) || ConcurrentHit(CurrentSet.ID, Processing.CheckAdvise)))
						{
							// A new queue replaces any pending chain, so only this reset stays
							// queued. CurrentSet.UIPersist must be non-null here.
							CurrentSet.UIPersist.ChainCommand = new Queue<UIACommand>();
							CurrentSet.UIPersist.ChainCommand.Enqueue(UIACommand.ResetResult);
							DispatchPause(CurrentSet);
						}
						else
						{
							ResetResult(CurrentSet);
						}
					}
				}
				else if (args.LinkID.Equals(Z_LinkID_EditCriteria))
				{
					btnCriteria.PerformClick();
				}
			}
		}

		/// <summary>
		/// The name column sorts by numeric ID, so "2" comes before "10", unlike plain string
		/// order. The Ignore column puts included statements before ignored ones and orders
		/// statements of equal status by ID.
		/// </summary>
		private void gridViewSQL_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			var aSQL1 = e.RowObject1 as WorkloadSQL;
			var aSQL2 = e.RowObject2 as WorkloadSQL;

			if (e.Column == grdColSQLName)
			{
				e.Handled = true;
				e.Result = Math.Sign(int.Parse(aSQL1.ID) - int.Parse(aSQL2.ID));
			}
			else if (e.Column == grdColIgnore)
			{
				e.Handled = true;


				var sql1Ignore = IsIgnore(aSQL1);
				var sql2Ignore = IsIgnore(aSQL2);
				// Exactly one of the pair is ignored, and that one sorts after the other.
				if (sql1Ignore ^ sql2Ignore)
				{
					if (sql1Ignore) e.Result = 1;
					if (sql2Ignore) e.Result = -1;
				}
				else
				{
					e.Result = Math.Sign(int.Parse(aSQL1.ID) - int.Parse(aSQL2.ID));
				}
			}
		}
		/// <summary>
		/// Same rule as the include checkbox, inverted: true for system-ignored statements at or
		/// below UpdatedPlanSQLID or for user-ignored ones.
		/// </summary>
		private bool IsIgnore(WorkloadSQL sql)
		{
			if (CurrentSet != null && sql != null)
			{
				var aID = int.Parse(sql.ID);
				var systemIgnore = sql.SystemIgnore;
				if ((systemIgnore == SystemIgnore.Invalid || systemIgnore == SystemIgnore.Duplicate || systemIgnore == SystemIgnore.Limit) && aID <= CurrentSet.UpdatedPlanSQLID)
				{
					return true;
				}

				switch (sql.UserIgnore)
				{
					case UserIgnore.InUse:
						return false;
					case UserIgnore.Ignore:
						return true;
					default:
						return false;
				}
			}
			return false;
		}


		/// <summary>
		/// Plan step clicks open the help topic the plan control passes.
		/// </summary>
		private void ucPlan_ShowPlanStep(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		/// <summary>
		/// Plan help requests open the help topic the plan control passes.
		/// </summary>
		private void ucPlan_ShowPlanHelp(int TopicId)
		{
			TOracleCommon.ShowOracleHelpTopic(this, TopicId);
		}

		/// <summary>
		/// A mouse press on the statistics tree opens its own popup menu at the mouse position.
		/// </summary>
		private void trlSQLStatistics_MouseDown(object sender, MouseEventArgs e)
		{
			TCommonPopupActions.TreeList.ShowPopupMenu(sender, e, this.popupMenuSQLStatistics, MousePosition);
		}

		/// <summary>
		/// Focus entering the banner panel moves on to the rich edit, so its links can be reached
		/// by keyboard.
		/// </summary>
		private void pnlTop_Enter(object sender, EventArgs e)
		{
			rchEdt.Focus();
		}

		private void trlSQLStatistics_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{

		}

		/// <summary>
		/// Tab moves focus to the next control instead of staying in the read-only banner.
		/// </summary>
		private void rchEdt_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == System.Windows.Forms.Keys.Tab)
			{
				rchEdt.SelectNextControl(rchEdt, true, true, true, true);
			}
		}

		private void Rc(object sender, EventArgs e)
		{

		}

		private void flowLayoutPanel1_Paint(object sender, PaintEventArgs e)
		{

		}


		#region Text dimapper

		/// <summary>
		/// SQL type values show their display text. For columns whose field name ends in "Type of
		/// Source", a scan-type text is tried first. When it returns the input unchanged, a
		/// scannable-object-type text is tried, and the raw value stays if that is blank.
		/// </summary>
		private void gridViewSQL_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			if (e.Value != null)
			{
				if (e.Column == grdColSQLType && e.Value is TSQLStatementType)
				{
					e.DisplayText = TOracleCommonString.ToDisplayText((TSQLStatementType)e.Value);
				}
				else if (e.Column.FieldName.EndsWith("Type of Source"))
				{
					var inputValue = e.Value as string;
					var ret = SQLWorkloadString.ToScanTypeDisplayText(inputValue);
					if (inputValue == ret)
					{
						var ret1 = TOracleCommonString.ToDisplayText(TOracleCommonString.ToTScannableObjectTypes(inputValue));
						if (!string.IsNullOrWhiteSpace(ret1))
						{
							ret = ret1;
						}
					}
					e.DisplayText = ret;
				}
			}
		}
		#endregion
	}
}
