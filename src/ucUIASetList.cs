/*
 * Lists SQL workload sets in a DevExpress grid and shows a summary panel for whichever set has
 * focus. LoadPageContent posts a LoadSetList request to the controller. The results come back
 * through ExecuteInUIFromUserControl: LoadBeginning clears FSetList, ReturnData appends sets, and
 * ReturnBatch, ReturnEnd or ReturnCancel focuses the first row. A focus change calls
 * UpdateActiveSetSumamry, which asks the controller directly for that set's details and fills the
 * labels, the progress graph and the counters. FSetList is the grid's data source, so controller
 * updates that change its items change the visible rows. Opening and deleting are raised as events
 * for the host to perform.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraCharts;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
	/// <summary>
	/// ucUIASetList.
	/// </summary>
	public class ucUIASetList : UIAPageMidLvl
	{
		/// <summary>
		/// SaveLayout, LoadLayout and ResetLayout all use these file names, so a saved layout is
		/// found again and the reset deletes the same files.
		/// </summary>
		private const string Z_Layout_Grid = "UIASetListGrid.xml";
		private const string Z_Layout_Dock = "UIASetListDock.xml";

		#region Members
		/// <summary>
		/// This list is the grid's data source. It is created in the constructor, cleared on
		/// LoadBeginning, appended on ReturnData and shrunk after a confirmed delete.
		/// </summary>
		private List<Set> FSetList;
		#endregion Members
		#region events
		/// <summary>
		/// OpenSet is raised by a double-click on a row, which passes the grid's own Set object,
		/// and by the Open button, which passes a copy.
		/// </summary>
		public event delegate_GeneralProcSendSet OpenSet;
		/// <summary>
		/// The handler returns whether the delete succeeded. Only a true result makes the control
		/// drop the sets from FSetList.
		/// </summary>
		public event delegate_GeneralProcSendSet_RtnBool DeleteSet;
		/// <summary>
		/// UpdateUI raises this every time it recomputes whether the Open and Delete buttons are
		/// enabled.
		/// </summary>
		public event delegate_General OnEnableDisableChanged;
		#endregion events
		#region private method
		/// <summary>
		/// This is a linear scan by ID that returns the first match. It returns null when the list
		/// is null or no ID matches, so callers must check the result.
		/// </summary>
		private Set GetSet(string aSetID)
		{
			if (FSetList != null)
				foreach (Set set in FSetList)
				{
					if (set.ID == aSetID) return set;
				}
			return null;
		}
		#endregion private method
		public ucUIASetList()
		{
			// UpdateActiveSetSumamry reads FSetList.Count without a null check, so the list must
			// exist before any grid event can reach it.
			FSetList = new List<Set>();
			InitializeComponent();
			if (!this.DesignMode)
			{
				TCommonPopupActions.GridView.AttachMenu(this.barManager1, this.popupMenu1, this.gridView1);
				ucUIAAdviseProgressGraph1.ViewDetailVisible = false;
				ucUIAAdviseProgressGraph1.RadioGroupDisplayRangeSelectIndex = 1;
				((System.Windows.Forms.Control)(this.ucUIAAdviseProgressGraph1)).BackColor = Color.FromArgb(254,254,254);

				// Both the grid and the control subscribe. Dispose unsubscribes the control, which
				// stops UseCustomFont calls.
				CustomFontUtil.Subscribe(CustomFontUserType.TopLevel, gridView1);
				CustomFontUtil.Subscribe(CustomFontUserType.TopLevel, this);
			}
		}

		public override void UseCustomFont(CustomFontUserType type, Font font)
		{
			// The guard keeps a disposed control from touching its dock manager when a font change
			// arrives late.
			if (!this.IsDisposed)
				CustomFontUtil.SetDockManagerFont(type, font, dockManager1);
		}

		protected override void Dispose(bool disposing)
		{
			// Unsubscribing happens before the base dispose, so the font utility no longer calls
			// back into a control that is being torn down.
			CustomFontUtil.Unsubscribe(this);
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region override
		/// <summary>
		/// After the results controller processed the event in its own thread(s), it calls back the ui class through this method.
		/// </summary>
		/// <param name="aAction">The action to execute.</param>
		/// <param name="aObject">An argument that has been passed to the action from the controller.</param>
		/// <returns>An object containing the return value of the action.</returns>
		public override object ExecuteInUIFromUserControl(object aAction, object aObject)
		{
			// Every branch leaves this null, so callers always receive null.
			object result = null;
			// aSet is null when aObject is not a Set, for example when a LoadSetList return
			// carries a List<Set>.
			Set aSet = aObject as Set;
			// These events are from the worker
			if (aAction is CommandReturn)
			{
				CommandReturn aResult = aAction as CommandReturn;
				// Any other command return is ignored.
				if (aResult.Command == UIACommand.LoadSetList)
				{
					LoadSetListReturn(aResult, aObject as List<Set>);
				}
			}
			// These are from the controller directly
			else if (aAction is ControllerAction)
			{
				switch ((ControllerAction)aAction)
				{
					case ControllerAction.UpdateSetState:
						// The new state is copied onto the instance held in FSetList, because that
						// object is the grid row. An ID that is not in the list is ignored.
						if (FSetList != null)
						{
							Set realSet = GetSet(aSet.ID);
							if (realSet != null) realSet.State = aSet.State;
						}
						break;
					// Only the SQL collection of the listed Set is cleared. The set itself stays
					// in the grid.
					case ControllerAction.DeleteSetSQLs:
						Set sqlSet = GetSet(aSet.ID);
						if (sqlSet != null) sqlSet.SQLs.Clear();
						break;
					// The summary labels only describe the focused set, so a duration update for
					// any other set is dropped.
					case ControllerAction.UpdateSearchTime:
						Set foundSet = gridView1.GetRow(gridView1.FocusedRowHandle) as Set;
						if (foundSet != null && foundSet.ID == aSet.ID)
						{
							foundSet.SearchDuration = aSet.SearchDuration;
							UpdateActiveSetDuration(foundSet);
						}
						break;
					case ControllerAction.UpdateSQLCounters:
						Set anySet = null;
						// The string "-1" is compared against each item's ID. Unless a set has
						// that ID, no set is excluded. Counters are shown only when the first
						// active set in list order is the one being reported.
						if (IsAnyOtherActiveSession("-1", ref anySet) && anySet != null && aSet != null && anySet.ID == aSet.ID)
						{
							ucSQLAndIndexCounters1.Display(aSet.SQLCounters);
						}
						break;
				}
			}
			else if (aAction is UIToUI && (UIToUI)aAction == UIToUI.ReturnGens)
			{
				// Generations are added to the graph only when they belong to the focused set,
				// since the graph shows just that set.
				Set foundSet = gridView1.GetRow(gridView1.FocusedRowHandle) as Set;
				if (foundSet != null && foundSet.ID == aSet.ID)
				{
					ucUIAAdviseProgressGraph1.ReturnGen(aSet.Gens);
				}
			}
			return result;
		}
		/// <summary>
		/// Post an action from the user interface to the controller.
		/// </summary>
		private object Action(UIACommand action, object arg)
		{
			// Only LoadSetList is forwarded to the dispatcher. Any other command is dropped, and
			// the method always returns null.
			if (action == UIACommand.LoadSetList)
				ExecuteInController_Dispatcher(UIACommand.LoadSetList, arg);
			return null;
		}

		#endregion override

		#region Grid related events
		private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// This runs for every focus change, including the one that LoadSetListReturn triggers
			// by focusing row 0.
			UpdateActiveSetSumamry();
		}
		private void gridControl1_DoubleClick(object sender, EventArgs e)
		{
			// The mouse position is converted to grid client coordinates for the hit test.
			// Double-clicks on headers or empty space are ignored.
			GridHitInfo hitInfo = gridView1.CalcHitInfo(gridControl1.PointToClient(Control.MousePosition));
			if (hitInfo.InRow)
			{
				Set set = gridView1.GetRow(hitInfo.RowHandle) as Set;
				if (set != null && OpenSet != null)
				{
					OpenSet(set);
				}
			}
		}

		/// <summary>
		/// The data source is reassigned before LoadBeginning clears the list, so the grid is bound
		/// to FSetList before ReturnData starts filling it.
		/// </summary>
		private void EnsureBindSetList()
		{
			gridControl1.DataSource = FSetList;
			gridControl1.RefreshDataSource();
		}

		#endregion Grid related events

		#region private method
		/// <summary>
		/// Scans FSetList in order and skips the set whose ID equals aCurrentSetID. The states
		/// listed below (setup, paused, error, aborted or restarted) count as not running, and any
		/// other state counts as active. The scan stops at the first active set and stores it in
		/// aActiveSet; if none is found, aActiveSet keeps its incoming value. For example, with [A:
		/// SCPausedPlan, B: any other state] and "-1", the method returns true and sets aActiveSet
		/// to B.
		/// </summary>
		private bool IsAnyOtherActiveSession(string aCurrentSetID, ref Set aActiveSet)
		{
			bool foundAnySet = false;
			if (FSetList != null)
				foreach (Set item in FSetList)
				{
					if (aCurrentSetID != item.ID)
					{
						switch (item.State)
						{
							case SetState.None:
							case SetState.SetupSource:
							case SetState.SetupCriteria:
							case SetState.SCErrorFillingSQL:
							case SetState.SCAbortedSQL:
							case SetState.SCRestarted:
							case SetState.SCErrorResetCollect:
							case SetState.SCErrorResetResult:
							case SetState.SCPausedPlan:
							case SetState.SCErrorFillingPlan:
							case SetState.TLPausedTable:
							case SetState.TLErrorFillingTable:
							case SetState.ICPausedIndexCandidates:
							case SetState.ICErrorFillingIndexCandidates:
							case SetState.GAPausedIndexes:
							case SetState.GAErrorFillingIndexes:
								break;
							default:
								foundAnySet = true;
								aActiveSet = item;
								break;
						}
						if (foundAnySet) break;
					}
				}
			return foundAnySet;
		}

		private bool IsSetListOpen()
		{
			// The result is unboxed directly, so the UI-to-UI call must return a bool.
			return (bool)BaseExecuteUIToUI(UIToUI.IsSetListOpen, UIAControl.Desc, null);
		}

		/// <summary>
		/// This does nothing unless the set list is open. With a null SearchDuration both labels
		/// show NotAvailable. The labels always update, but the graph only receives the duration
		/// once GAStarted is set.
		/// </summary>
		private void UpdateActiveSetDuration(Set ActiveSet)
		{
			if (IsSetListOpen())
			{
				if (ActiveSet.SearchDuration != null)
				{
					if (ActiveSet.SearchDuration.GAStarted)
						ucUIAAdviseProgressGraph1.UpdateSearchDuration(ActiveSet.SearchDuration);
					this.lblCumulatedSearchTime.Text = DisplayFormat.ToDisplayHMS(ActiveSet.SearchDuration.Total);
					this.lblDurationSinceLast.Text = DisplayFormat.ToDisplayHMS(ActiveSet.SearchDuration.SinceLastImprove);
				}
				else
				{
					this.lblCumulatedSearchTime.Text = rcUIA.NotAvailable;
					this.lblDurationSinceLast.Text = rcUIA.NotAvailable;
				}
			}
		}

		/// <summary>
		/// The summary is hidden and the title reset in three cases: the list is empty, no data row
		/// has focus (a negative handle), or the focused row is not a Set. Otherwise the counters
		/// and graph are cleared, the title shows the set's name, and the detail is loaded. Rezoom
		/// runs last, after the graph has its data.
		/// </summary>
		private void UpdateActiveSetSumamry()
		{
			if (FSetList.Count > 0)
			{
				if (gridView1.FocusedRowHandle >= 0)
				{
					Set foundSet = gridView1.GetRow(gridView1.FocusedRowHandle) as Set;
					if (foundSet != null)
					{
						ucSQLAndIndexCounters1.Clear();
						ucUIAAdviseProgressGraph1.Clear();
						this.toolWindow1.Text = string.Format(rcUIA.SQLWorkloadSummaryWithActiveSetName, foundSet.Name);
						this.tlpSummary.Visible = true;
						UpdateActiveSetDuration(foundSet);
						LoadAndDisplayDetail(foundSet);
						ucUIAAdviseProgressGraph1.Rezoom();
					}
					else
					{
						this.tlpSummary.Visible = false;
						this.toolWindow1.Text = rcUIA.SQLWorkloadSummary;
					}
				}
				else
				{
					this.tlpSummary.Visible = false;
					this.toolWindow1.Text = rcUIA.SQLWorkloadSummary;
				}
			}
			else
			{
				this.tlpSummary.Visible = false;
				this.toolWindow1.Text = rcUIA.SQLWorkloadSummary;
			}
		}

		/// <summary>
		/// Fetches a set's detail from the controller synchronously and fills the summary. The
		/// labels are reset to NotAvailable first, so any field the reply lacks keeps that text.
		/// The layout is suspended for the whole update and resumed at the end.
		/// </summary>
		private void LoadAndDisplayDetail(Set @set)
		{
			TCommon.SuspendLayoutCascade(this);
			ucUIAAdviseProgressGraph1.Clear();
			ucSQLAndIndexCounters1.NotAvailable();
			this.lblCollectSnapshot.Text = this.lblLastImprove.Text = this.lblCollectDate.Text = this.lblCollectSource.Text = rcUIA.NotAvailable;
			// The request is an ID-only copy carrying the wanted data types, so the grid's row
			// object is not altered by building it.
			Set paramSet = @set.IDCopy();
			paramSet.Datatypes = new List<Datatype>();
			paramSet.Datatypes.Add(Datatype.UpdateRecentSortingDate);
			paramSet.Datatypes.Add(Datatype.CollectCriteria);
			paramSet.Datatypes.Add(Datatype.Goal);
			paramSet.Datatypes.Add(Datatype.UserData);
			// Best generation and generation history are requested only in a GA stage. Outside it
			// the graph and the last-improve label stay empty.
			if (UIAState.IsGAStage(@set.State))
			{
				paramSet.Datatypes.Add(Datatype.BestGen);
				paramSet.Datatypes.Add(Datatype.Gens);
			}
			List<Set> returnSets = this.ExecuteInController(UIACommand.LoadSet, paramSet) as List<Set>;
			// A null reply leaves every field showing NotAvailable.
			if (returnSets != null)
			{
				SQLCounters anySQLCounters = null;
				Gen anyBestGen = null;
				// When several returned sets carry counters or a best generation, the last
				// non-null one wins. Collect labels are overwritten by each set that has the
				// value.
				foreach (Set anySet in returnSets)
				{
					if (anySet.CollectCriteria != null)
					{
						if (anySet.CollectCriteria.Source != Quest.Tuning.SQLWorkload.CollectSource.Unknown)
							this.lblCollectSource.Text = SQLWorkloadString.ToDisplayText(anySet.CollectCriteria.Source);
						// DEFAULT_DATETIME marks "no date", so the label keeps NotAvailable.
						if (anySet.CollectCriteria.Date != TOracleCommon.DEFAULT_DATETIME)
							this.lblCollectDate.Text = anySet.CollectCriteria.Date.ToShortDateString();
						// Only selected snapshots are listed, joined with ", ". For example, two
						// selected snapshots with start texts t1 and t2 give "t1, t2".
						if (TCommon.HasElement(anySet.CollectCriteria.SnapIDs))
						{
							List<string> snaps = new List<string>();
							foreach (SnapshotStat item in anySet.CollectCriteria.SnapIDs)
							{
								if (item.Selected)
									snaps.Add(item.StartTimeTextShort);
							}
							this.lblCollectSnapshot.Text = SQLWorkloadString.ConcatElement(snaps, ", ");
						}
					}
					if (anySet.SQLCounters != null) anySQLCounters = anySet.SQLCounters;
					if (anySet.Best != null) anyBestGen = anySet.Best;
					if (anySet.CanCheckPossibleGoals())
						ucUIAAdviseProgressGraph1.CustomGoalList = anySet.PossibleGoals;
					if (anySet.Goal != Goal.None)
					{
						ucUIAAdviseProgressGraph1.UpdatePrimaryGoal(anySet.Goal);
						ucUIAAdviseProgressGraph1.UpdateConstantLine();
					}
					if (anySet.Gens != null)
						ucUIAAdviseProgressGraph1.ReturnGen(anySet.Gens);
				}
				if (anyBestGen != null)
				{
					this.lblLastImprove.Text = DisplayFormat.ToDisplay(anyBestGen.ResultTime);
					ucUIAAdviseProgressGraph1.UpdateSummary(anyBestGen.Stat, anyBestGen.Goal);
				}
				// This is called even when both values are null, for a set with no counters and no
				// best generation.
				ucSQLAndIndexCounters1.Display(anySQLCounters, anyBestGen);
			}
			TCommon.ResumeLayoutCascade(this);
		}

		/// <summary>
		/// Handles the load protocol. LoadBeginning rebinds and clears the list, ReturnData appends
		/// a batch and updates the count text, and ReturnBatch, ReturnEnd or ReturnCancel
		/// recomputes the buttons. Focusing row 0 can raise FocusedRowChanged, which loads that
		/// set's summary.
		/// </summary>
		private void LoadSetListReturn(CommandReturn aResult, List<Set> aSets)
		{
			switch (aResult.Type)
			{
				case Oracle.Common.ReturnType.LoadBeginning:
					this.EnsureBindSetList();
					FSetList.Clear();
					break;
				case ReturnType.ReturnBatch:
				case ReturnType.ReturnEnd:
				case ReturnType.ReturnCancel:
					this.gridControl1.SuspendLayout();
					UpdateUI();
					if (gridView1.RowCount > 0)
						gridView1.FocusedRowHandle = 0;
					this.gridControl1.Refresh();
					break;
				case ReturnType.ReturnData:
					if (aSets != null)
					{
						foreach (Set set in aSets) FSetList.Add(set);
						gridControl1.RefreshDataSource();
						RefreshCountText();
					}
					break;
			}
		}

		protected override string CountText()
		{
			int count = 0;
			if (FSetList != null)
				count = FSetList.Count;
			// Zero and one use the singular resource, and anything larger uses the plural. For
			// example, 0 gives CountSet and 3 gives CountSets.
			if (count <= 1)
				return string.Format(rcUIA.CountSet, count);
			else
				return string.Format(rcUIA.CountSets, count);
		}

		#endregion private method

		public override void LoadPageContent()
		{
			// Get the sets when shown the first time
			Action(UIACommand.LoadSetList, false);
			base.LoadPageContent();
		}

		/// <summary>
		/// Builds copies holding only ID, Name and State for each selected data row. Negative
		/// handles are skipped. The confirmation appears only when a handler exists and at least
		/// one set was collected. After a true result, each copy goes through List.Remove, which
		/// depends on how Set defines equality between a copy and the listed object.
		/// </summary>
		private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			List<Set> setsToRemove = new List<Set>();
			int[] rows = this.gridView1.GetSelectedRows();
			for (int i = 0; i < rows.Length; ++i)
			{
				if (rows[i] >= 0)
				{
					Set set = gridView1.GetRow(rows[i]) as Set;
					if (set != null)
					{
						Set s = set.IDCopy();
						s.Name = set.Name;
						s.State = set.State;
						setsToRemove.Add(s);
					}
				}
			}
			if (DeleteSet != null && setsToRemove.Count > 0)
			{
				if (ShowMessage.Question(rcUIA.DeleteSelectedSQLWorkloads, rcUIA.DeleteSQLWorkload, string.Empty, MessageBoxButtons.YesNo) ==
					DialogResult.Yes)
				{
					bool deleted = DeleteSet(setsToRemove);
					if (deleted)
					{
						foreach (Set set in setsToRemove)
						{
							FSetList.Remove(set);
						}
						gridControl1.DataSource = FSetList;
						this.gridView1.RefreshData();
					}
				}
			}
			// This runs whatever the outcome, so the buttons match the selection that is left.
			UpdateUI();
		}

		private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			UpdateUI();
		}

		private void btnOpen_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Only the focused row is opened, even when several rows are selected. The handler
			// receives a copy with ID, State, Name and ItemName.
			if (gridView1.FocusedRowHandle >= 0)
			{
				Set set = gridView1.GetRow(gridView1.FocusedRowHandle) as Set;
				if (set != null && OpenSet != null)
				{
					Set openSet = set.IDCopy();
					openSet.State = set.State;
					openSet.Name = set.Name;
					openSet.ItemName = set.ItemName;
					OpenSet(openSet);
				}
			}
		}

		private void gridView1_ShowGridMenu(object sender, GridMenuEventArgs e)
		{
			TCommonPopupActions.GridView.ShowGridMenu(sender, e, this.popupMenu1, Control.MousePosition, false, false);
		}

		public void SaveLayout()
		{
			// The title is put back to the generic text, the same text the summary shows when no
			// set has focus, before the dock layout is saved.
			this.toolWindow1.Text = rcUIA.SQLWorkloadSummary;
			SaveLoadLayout.SaveGridView(this.gridView1, Z_Layout_Grid);
			SaveLoadLayout.SaveDockManager(this.dockManager1, ucUIASetList.Z_Layout_Dock);
		}
		public void LoadLayout()
		{
			// Restores the dock layout first, then the grid layout, from the same file names
			// SaveLayout writes.
			SaveLoadLayout.LoadDockManager(TOracleCommon.rsLayoutsRM, this.dockManager1, Z_Layout_Dock);
			SaveLoadLayout.LoadGridView(TOracleCommon.rsLayoutsRM, this.gridView1, Z_Layout_Grid);
		}
		/// <summary>
		/// Being static, this only deletes the stored files. It does not change any open instance.
		/// </summary>
		public static void ResetLayout()
		{
			SaveLoadLayout.DeleteLayout(Z_Layout_Grid);
			SaveLoadLayout.DeleteLayout(Z_Layout_Dock);
		}

		/// <summary>
		/// Applies only to data rows. The state enum becomes display text, and connection profiles
		/// pass through ReverseConnectionString. Time columns are blank for either default date
		/// sentinel; any other time uses ToString, which replaces the column's display format.
		/// Count columns are blank for the numeric sentinel and otherwise keep their N0 format.
		/// </summary>
		private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.RowHandle >= 0)
			{
				if (e.Column == this.gridColumnState)
				{
					if (e.CellValue == null)
						e.DisplayText = string.Empty;
					else
					{
						e.DisplayText = UIAString.ToDisplayText((SetState)e.CellValue);
						e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
					}
				}
				else if (e.Column == this.gridColumnConnectionProfile ||
					e.Column == this.gridColumnSourceConnectionProfile)
				{
					if (e.CellValue == null)
						e.DisplayText = string.Empty;
					else
					{
						e.DisplayText = CommonMidLvl<ucUIABaseUI, UIAControl, UIACommand, UIToUI, Processing>.ReverseConnectionString(e.CellValue.ToString());
						e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
					}
				}
				else if (e.Column == this.gridColumnCreateTime || e.Column == this.gridColumnModifiedTime ||
					e.Column == this.gridColumnLastExecTime || e.Column == this.gridColumnLastEndTime)
				{
					if (e.CellValue == null)
						e.DisplayText = string.Empty;
					else
					{
						if (UIAXML.DEFAULT_ENGINE_DATETIME.Equals(e.CellValue) || TOracleCommon.DEFAULT_DATETIME.Equals(e.CellValue))
							e.DisplayText = string.Empty;
						else
						e.DisplayText = e.CellValue.ToString();
					}
				}
				else if (e.Column == this.gridColumnWorkloadSQLCount || e.Column == this.gridColumnIndexCount ||
					e.Column == this.gridColumnImprovedSQLCount)
				{
					// object.Equals matches only when the boxed cell value has the sentinel's type
					// as well as its value.
					if (object.Equals(e.CellValue , TOracleCommon.DEFAULT_NUMBER))
						e.DisplayText = string.Empty;
				}
			}
		}

		private void UpdateUI()
		{
			// Both buttons need at least one row and at least one selected row.
			btnOpen.Enabled = btnDelete.Enabled = gridView1.RowCount > 0 && gridView1.SelectedRowsCount > 0;
			if (OnEnableDisableChanged != null)
				OnEnableDisableChanged();
		}

		/// <summary>
		/// This handler is reached because the column's SortMode is Custom. Sets with no real
		/// execution time sort before dated ones in ascending order; for example, s1 with a default
		/// time and s2 with a real one gives -1. Two undated sets fall back to ModifiedTime. Other
		/// columns leave Handled false, so the grid's own sort applies.
		/// </summary>
		private void gridView1_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			// handle sorting manually
			if (e.Column == gridColumnLastExecTime)
			{
				Set s1 = e.RowObject1 as Set;
				Set s2 = e.RowObject2 as Set;
				if (!IsDefault(s1.LastExecutionTime) && !IsDefault(s2.LastExecutionTime))
				{
					e.Result = Comparer<DateTime>.Default.Compare(s1.LastExecutionTime, s2.LastExecutionTime);
				}
				else if (IsDefault(s1.LastExecutionTime) && !IsDefault(s2.LastExecutionTime))
				{ 
					e.Result = -1;
				}
				else if (!IsDefault(s1.LastExecutionTime) && IsDefault(s2.LastExecutionTime))
				{
					e.Result = 1;
				}
				else // both default
				{
					e.Result = Comparer<DateTime>.Default.Compare(s1.ModifiedTime, s2.ModifiedTime);
				}
				e.Handled = true; // Set this property value to true for an appropriate record, if a custom sorting is required.
			}
		}

		private bool IsDefault(DateTime dt)
		{
			// A time counts as unset when it equals either of the two sentinels used elsewhere.
			return (dt == UIAXML.DEFAULT_ENGINE_DATETIME || dt == TOracleCommon.DEFAULT_DATETIME);
		}

		#region Component Designer generated code
		/// <summary>
		/// InitializeComponent never assigns this, so the null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ActiproSoftware.UIStudio.Dock.DockManager dockManager1;
		private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer1;
		private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow1;
		private ActiproSoftware.UIStudio.Dock.ToolWindowContainer toolWindowContainer2;
		private ActiproSoftware.UIStudio.Dock.ToolWindow toolWindow2;
		private Quest.Tuning.Common.DevExpressGridControl gridControl1;
		private Quest.Tuning.Common.DevExpressGridView gridView1;
		private DevExpress.XtraEditors.LabelControl lblDurationSinceLast;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl lblLastImprove;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.LabelControl lblCumulatedSearchTime;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		private DevExpress.XtraEditors.PanelControl pnlCollectCriteria;
		private DevExpress.XtraEditors.PanelControl pnlAdviseCriteria;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private DevExpress.XtraEditors.LabelControl labelControl30;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		public DevExpress.XtraBars.BarButtonItem btnOpen;
		public DevExpress.XtraBars.BarButtonItem btnDelete;
		private DevExpress.XtraBars.PopupMenu popupMenu1;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.Utils.ImageCollection imageCollection1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnID;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnState;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnConnectionProfile;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCreateTime;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnModifiedTime;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl lblCollectSnapshot;
		private DevExpress.XtraEditors.LabelControl lblCollectSnapshotLabel;
		private DevExpress.XtraEditors.LabelControl lblCollectDate;
		private DevExpress.XtraEditors.LabelControl lblCollectDateLabel;
		private DevExpress.XtraEditors.LabelControl lblCollectSource;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph ucUIAAdviseProgressGraph1;
		private Quest.Tuning.Common.DevExpressPopupContainerControl popupCtrlGenInfo;
		private ucSQLAndIndexCounters ucSQLAndIndexCounters1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnLastExecTime;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSourceConnectionProfile;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnLastEndTime;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnIndexCount;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnImprovedSQLCount;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnWorkloadSQLCount;
		private Quest.Tuning.Common.BasePanel basePanel1;
		private Quest.Tuning.Common.BaseTableLayoutPanel tlpSummary;
		private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer1;
		private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel1;
		private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer2;
		private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel2;
		private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer3;
		private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel3;
		private ActiproSoftware.UIStudio.Dock.AutoHideContainer autoHideContainer4;
		private ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel autoHideTabStripPanel4;

		/// <summary>
		/// Builds two docked tool windows: "Detail" holds the summary table with the graph,
		/// counters and labels, and "Grid" holds the set grid. Open and Delete share the bar
		/// manager and popup menu. The grid is read-only with multi-select, which lets Delete act
		/// on several rows. Setting LastExecutionTime's SortMode to Custom routes its sorting to
		/// gridView1_CustomColumnSort. gridColumnID is created but not added to the view's columns.
		/// Text, sizes and images come from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUIASetList));
			this.dockManager1 = new ActiproSoftware.UIStudio.Dock.DockManager();
			this.toolWindow1 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.basePanel1 = new Quest.Tuning.Common.BasePanel();
			this.tlpSummary = new Quest.Tuning.Common.BaseTableLayoutPanel();
			this.ucUIAAdviseProgressGraph1 = new Quest.Tuning.SQLWorkload.ucUIAAdviseProgressGraph();
			this.popupCtrlGenInfo = new Quest.Tuning.Common.DevExpressPopupContainerControl();
			this.ucSQLAndIndexCounters1 = new ucSQLAndIndexCounters();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.lblLastImprove = new DevExpress.XtraEditors.LabelControl();
			this.lblCumulatedSearchTime = new DevExpress.XtraEditors.LabelControl();
			this.lblDurationSinceLast = new DevExpress.XtraEditors.LabelControl();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.lblCollectSnapshot = new DevExpress.XtraEditors.LabelControl();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.lblCollectSnapshotLabel = new DevExpress.XtraEditors.LabelControl();
			this.lblCollectDate = new DevExpress.XtraEditors.LabelControl();
			this.lblCollectDateLabel = new DevExpress.XtraEditors.LabelControl();
			this.lblCollectSource = new DevExpress.XtraEditors.LabelControl();
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.pnlAdviseCriteria = new DevExpress.XtraEditors.PanelControl();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pnlCollectCriteria = new DevExpress.XtraEditors.PanelControl();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
			this.btnOpen = new DevExpress.XtraBars.BarButtonItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection();
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
			this.toolWindow2 = new ActiproSoftware.UIStudio.Dock.ToolWindow();
			this.gridControl1 = new Quest.Tuning.Common.DevExpressGridControl();
			this.gridView1 = new Quest.Tuning.Common.DevExpressGridView();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnState = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnConnectionProfile = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnSourceConnectionProfile = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnCreateTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnModifiedTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnLastExecTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnLastEndTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnIndexCount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnImprovedSQLCount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnWorkloadSQLCount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.toolWindowContainer1 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			this.toolWindowContainer2 = new ActiproSoftware.UIStudio.Dock.ToolWindowContainer();
			this.autoHideTabStripPanel1 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
			this.autoHideContainer1 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
			this.autoHideTabStripPanel2 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
			this.autoHideContainer2 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
			this.autoHideTabStripPanel3 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
			this.autoHideContainer3 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
			this.autoHideTabStripPanel4 = new ActiproSoftware.UIStudio.Dock.AutoHideTabStripPanel();
			this.autoHideContainer4 = new ActiproSoftware.UIStudio.Dock.AutoHideContainer();
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
			this.toolWindow1.SuspendLayout();
			this.basePanel1.SuspendLayout();
			this.tlpSummary.SuspendLayout();
			this.ucUIAAdviseProgressGraph1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupCtrlGenInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlAdviseCriteria)).BeginInit();
			this.pnlAdviseCriteria.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlCollectCriteria)).BeginInit();
			this.pnlCollectCriteria.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
			this.toolWindow2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			this.toolWindowContainer1.SuspendLayout();
			this.toolWindowContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// dockManager1
			// 
			this.dockManager1.DocumentMdiStyle = (ActiproSoftware.UIStudio.Dock.DocumentMdiStyle)3;
			this.dockManager1.HostContainerControl = this;
			// 
			// toolWindow1
			// 
			this.toolWindow1.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
			this.toolWindow1.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
			this.toolWindow1.Controls.Add(this.basePanel1);
			resources.ApplyResources(this.toolWindow1, "toolWindow1");
			this.toolWindow1.DockedSize = new System.Drawing.Size(900, 351);
			this.toolWindow1.DockManager = this.dockManager1;
			this.toolWindow1.Key = "Detail";
			this.toolWindow1.Name = "toolWindow1";
			// 
			// basePanel1
			// 
			resources.ApplyResources(this.basePanel1, "basePanel1");
			this.basePanel1.BackColor = System.Drawing.Color.FromArgb(254, 254, 254);
			this.basePanel1.Controls.Add(this.tlpSummary);
			this.basePanel1.Name = "basePanel1";
			// 
			// tlpSummary
			// 
			resources.ApplyResources(this.tlpSummary, "tlpSummary");
			this.tlpSummary.Controls.Add(this.ucUIAAdviseProgressGraph1, 0, 5);
			this.tlpSummary.Controls.Add(this.ucSQLAndIndexCounters1, 6, 1);
			this.tlpSummary.Controls.Add(this.labelControl2, 0, 0);
			this.tlpSummary.Controls.Add(this.lblLastImprove, 4, 3);
			this.tlpSummary.Controls.Add(this.lblCumulatedSearchTime, 4, 1);
			this.tlpSummary.Controls.Add(this.lblDurationSinceLast, 4, 2);
			this.tlpSummary.Controls.Add(this.labelControl10, 3, 1);
			this.tlpSummary.Controls.Add(this.labelControl15, 3, 3);
			this.tlpSummary.Controls.Add(this.labelControl11, 3, 0);
			this.tlpSummary.Controls.Add(this.lblCollectSnapshot, 1, 3);
			this.tlpSummary.Controls.Add(this.labelControl17, 3, 2);
			this.tlpSummary.Controls.Add(this.labelControl30, 6, 0);
			this.tlpSummary.Controls.Add(this.labelControl9, 0, 1);
			this.tlpSummary.Controls.Add(this.lblCollectSnapshotLabel, 0, 3);
			this.tlpSummary.Controls.Add(this.lblCollectDate, 1, 2);
			this.tlpSummary.Controls.Add(this.lblCollectDateLabel, 0, 2);
			this.tlpSummary.Controls.Add(this.lblCollectSource, 1, 1);
			this.tlpSummary.Name = "tlpSummary";
			// 
			// ucUIAAdviseProgressGraph1
			// 
			this.ucUIAAdviseProgressGraph1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucUIAAdviseProgressGraph1.Appearance.BackColor")));
			this.ucUIAAdviseProgressGraph1.Appearance.Options.UseBackColor = true;
			this.tlpSummary.SetColumnSpan(this.ucUIAAdviseProgressGraph1, 9);
			this.ucUIAAdviseProgressGraph1.Controls.Add(this.popupCtrlGenInfo);
			resources.ApplyResources(this.ucUIAAdviseProgressGraph1, "ucUIAAdviseProgressGraph1");
			this.ucUIAAdviseProgressGraph1.Name = "ucUIAAdviseProgressGraph1";
			this.ucUIAAdviseProgressGraph1.ShowTopPanel = false;
			this.ucUIAAdviseProgressGraph1.SummaryChartMode = Quest.Tuning.SQLWorkload.SummaryChartMode.Default;
			// 
			// popupCtrlGenInfo
			// 
			this.popupCtrlGenInfo.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("popupCtrlGenInfo.Appearance.BackColor")));
			this.popupCtrlGenInfo.Appearance.Options.UseBackColor = true;
			this.popupCtrlGenInfo.AutoSetPopupFormMinWidth = false;
			resources.ApplyResources(this.popupCtrlGenInfo, "popupCtrlGenInfo");
			this.popupCtrlGenInfo.Name = "popupCtrlGenInfo";
			this.popupCtrlGenInfo.PopupFormMinSize = new System.Drawing.Size(150, 130);
			this.popupCtrlGenInfo.PopupFormSize = new System.Drawing.Size(150, 130);
			this.popupCtrlGenInfo.PopupSizeable = false;
			this.popupCtrlGenInfo.ShowPopupCloseButton = false;
			// 
			// ucSQLAndIndexCounters1
			// 
			resources.ApplyResources(this.ucSQLAndIndexCounters1, "ucSQLAndIndexCounters1");
			this.tlpSummary.SetColumnSpan(this.ucSQLAndIndexCounters1, 2);
			this.ucSQLAndIndexCounters1.Name = "ucSQLAndIndexCounters1";
			this.tlpSummary.SetRowSpan(this.ucSQLAndIndexCounters1, 4);
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl2.Appearance.ForeColor")));
			this.tlpSummary.SetColumnSpan(this.labelControl2, 2);
			this.labelControl2.Name = "labelControl2";
			// 
			// lblLastImprove
			// 
			resources.ApplyResources(this.lblLastImprove, "lblLastImprove");
			this.lblLastImprove.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblLastImprove.Appearance.ForeColor")));
			this.lblLastImprove.Name = "lblLastImprove";
			// 
			// lblCumulatedSearchTime
			// 
			resources.ApplyResources(this.lblCumulatedSearchTime, "lblCumulatedSearchTime");
			this.lblCumulatedSearchTime.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCumulatedSearchTime.Appearance.ForeColor")));
			this.lblCumulatedSearchTime.Name = "lblCumulatedSearchTime";
			// 
			// lblDurationSinceLast
			// 
			resources.ApplyResources(this.lblDurationSinceLast, "lblDurationSinceLast");
			this.lblDurationSinceLast.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblDurationSinceLast.Appearance.ForeColor")));
			this.lblDurationSinceLast.Name = "lblDurationSinceLast";
			// 
			// labelControl10
			// 
			resources.ApplyResources(this.labelControl10, "labelControl10");
			this.labelControl10.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl10.Appearance.ForeColor")));
			this.labelControl10.Name = "labelControl10";
			// 
			// labelControl15
			// 
			resources.ApplyResources(this.labelControl15, "labelControl15");
			this.labelControl15.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl15.Appearance.ForeColor")));
			this.labelControl15.Name = "labelControl15";
			// 
			// labelControl11
			// 
			resources.ApplyResources(this.labelControl11, "labelControl11");
			this.labelControl11.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl11.Appearance.ForeColor")));
			this.tlpSummary.SetColumnSpan(this.labelControl11, 2);
			this.labelControl11.Name = "labelControl11";
			// 
			// lblCollectSnapshot
			// 
			this.lblCollectSnapshot.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCollectSnapshot.Appearance.ForeColor")));
			resources.ApplyResources(this.lblCollectSnapshot, "lblCollectSnapshot");
			this.lblCollectSnapshot.Name = "lblCollectSnapshot";
			this.tlpSummary.SetRowSpan(this.lblCollectSnapshot, 2);
			// 
			// labelControl17
			// 
			resources.ApplyResources(this.labelControl17, "labelControl17");
			this.labelControl17.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl17.Appearance.ForeColor")));
			this.labelControl17.Name = "labelControl17";
			// 
			// labelControl30
			// 
			resources.ApplyResources(this.labelControl30, "labelControl30");
			this.labelControl30.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl30.Appearance.ForeColor")));
			this.tlpSummary.SetColumnSpan(this.labelControl30, 2);
			this.labelControl30.Name = "labelControl30";
			// 
			// labelControl9
			// 
			resources.ApplyResources(this.labelControl9, "labelControl9");
			this.labelControl9.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl9.Appearance.ForeColor")));
			this.labelControl9.Name = "labelControl9";
			// 
			// lblCollectSnapshotLabel
			// 
			resources.ApplyResources(this.lblCollectSnapshotLabel, "lblCollectSnapshotLabel");
			this.lblCollectSnapshotLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCollectSnapshotLabel.Appearance.ForeColor")));
			this.lblCollectSnapshotLabel.Name = "lblCollectSnapshotLabel";
			// 
			// lblCollectDate
			// 
			resources.ApplyResources(this.lblCollectDate, "lblCollectDate");
			this.lblCollectDate.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCollectDate.Appearance.ForeColor")));
			this.lblCollectDate.Name = "lblCollectDate";
			// 
			// lblCollectDateLabel
			// 
			resources.ApplyResources(this.lblCollectDateLabel, "lblCollectDateLabel");
			this.lblCollectDateLabel.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCollectDateLabel.Appearance.ForeColor")));
			this.lblCollectDateLabel.Name = "lblCollectDateLabel";
			// 
			// lblCollectSource
			// 
			resources.ApplyResources(this.lblCollectSource, "lblCollectSource");
			this.lblCollectSource.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblCollectSource.Appearance.ForeColor")));
			this.lblCollectSource.Name = "lblCollectSource";
			// 
			// barDockControl1
			// 
			this.barDockControl1.CausesValidation = false;
			resources.ApplyResources(this.barDockControl1, "barDockControl1");
			// 
			// barDockControl2
			// 
			this.barDockControl2.CausesValidation = false;
			resources.ApplyResources(this.barDockControl2, "barDockControl2");
			// 
			// barDockControl3
			// 
			this.barDockControl3.CausesValidation = false;
			resources.ApplyResources(this.barDockControl3, "barDockControl3");
			// 
			// barDockControl4
			// 
			this.barDockControl4.CausesValidation = false;
			resources.ApplyResources(this.barDockControl4, "barDockControl4");
			// 
			// pnlAdviseCriteria
			// 
			this.pnlAdviseCriteria.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlAdviseCriteria.Appearance.BackColor")));
			this.pnlAdviseCriteria.Appearance.Options.UseBackColor = true;
			this.pnlAdviseCriteria.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.pnlAdviseCriteria.Controls.Add(this.pictureBox1);
			resources.ApplyResources(this.pnlAdviseCriteria, "pnlAdviseCriteria");
			this.pnlAdviseCriteria.Name = "pnlAdviseCriteria";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// pnlCollectCriteria
			// 
			this.pnlCollectCriteria.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
			this.pnlCollectCriteria.Controls.Add(this.pictureBox2);
			resources.ApplyResources(this.pnlCollectCriteria, "pnlCollectCriteria");
			this.pnlCollectCriteria.Name = "pnlCollectCriteria";
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Id = 2;
			this.btnDelete.ImageIndex = 1;
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
			// 
			// btnOpen
			// 
			resources.ApplyResources(this.btnOpen, "btnOpen");
			this.btnOpen.Id = 1;
			this.btnOpen.ImageIndex = 0;
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnOpen_ItemClick);
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControl1);
			this.barManager1.DockControls.Add(this.barDockControl2);
			this.barManager1.DockControls.Add(this.barDockControl3);
			this.barManager1.DockControls.Add(this.barDockControl4);
			this.barManager1.Form = this;
			this.barManager1.Images = this.imageCollection1;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.btnOpen,
			this.btnDelete});
			this.barManager1.MaxItemId = 2;
			// 
			// imageCollection1
			// 
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			this.imageCollection1.Images.SetKeyName(0, "qso_open.png");
			this.imageCollection1.Images.SetKeyName(1, "qso_deleteJob.png");
			// 
			// popupMenu1
			// 
			this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.btnOpen),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
			this.popupMenu1.Manager = this.barManager1;
			this.popupMenu1.Name = "popupMenu1";
			// 
			// toolWindow2
			// 
			this.toolWindow2.CanClose = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
			this.toolWindow2.CanFloat = ActiproSoftware.ComponentModel.DefaultableBoolean.False;
			this.toolWindow2.Controls.Add(this.gridControl1);
			resources.ApplyResources(this.toolWindow2, "toolWindow2");
			this.toolWindow2.DockedSize = new System.Drawing.Size(200, 245);
			this.toolWindow2.DockManager = this.dockManager1;
			this.toolWindow2.Key = "Grid";
			this.toolWindow2.Name = "toolWindow2";
			// 
			// gridControl1
			// 
			resources.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumnName,
			this.gridColumnState,
			this.gridColumnConnectionProfile,
			this.gridColumnSourceConnectionProfile,
			this.gridColumnCreateTime,
			this.gridColumnModifiedTime,
			this.gridColumnLastExecTime,
			this.gridColumnLastEndTime,
			this.gridColumnIndexCount,
			this.gridColumnImprovedSQLCount,
			this.gridColumnWorkloadSQLCount});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.Editable = false;
			this.gridView1.OptionsBehavior.ReadOnly = true;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsSelection.MultiSelect = true;
			this.gridView1.OptionsView.ShowIndicator = false;
			this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
			this.gridView1.ShowGridMenu += new DevExpress.XtraGrid.Views.Grid.GridMenuEventHandler(this.gridView1_ShowGridMenu);
			this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
			this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
			this.gridView1.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView1_CustomColumnSort);
			// 
			// gridColumnName
			// 
			resources.ApplyResources(this.gridColumnName, "gridColumnName");
			this.gridColumnName.FieldName = "Name";
			this.gridColumnName.Name = "gridColumnName";
			// 
			// gridColumnState
			// 
			resources.ApplyResources(this.gridColumnState, "gridColumnState");
			this.gridColumnState.FieldName = "State";
			this.gridColumnState.Name = "gridColumnState";
			// 
			// gridColumnConnectionProfile
			// 
			resources.ApplyResources(this.gridColumnConnectionProfile, "gridColumnConnectionProfile");
			this.gridColumnConnectionProfile.FieldName = "ConnectionProfile";
			this.gridColumnConnectionProfile.Name = "gridColumnConnectionProfile";
			// 
			// gridColumnSourceConnectionProfile
			// 
			resources.ApplyResources(this.gridColumnSourceConnectionProfile, "gridColumnSourceConnectionProfile");
			this.gridColumnSourceConnectionProfile.FieldName = "SourceConnectionProfile";
			this.gridColumnSourceConnectionProfile.Name = "gridColumnSourceConnectionProfile";
			// 
			// gridColumnCreateTime
			// 
			resources.ApplyResources(this.gridColumnCreateTime, "gridColumnCreateTime");
			this.gridColumnCreateTime.DisplayFormat.FormatString = "d";
			this.gridColumnCreateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumnCreateTime.FieldName = "CreateTime";
			this.gridColumnCreateTime.Name = "gridColumnCreateTime";
			// 
			// gridColumnModifiedTime
			// 
			resources.ApplyResources(this.gridColumnModifiedTime, "gridColumnModifiedTime");
			this.gridColumnModifiedTime.FieldName = "ModifiedTime";
			this.gridColumnModifiedTime.Name = "gridColumnModifiedTime";
			// 
			// gridColumnLastExecTime
			// 
			resources.ApplyResources(this.gridColumnLastExecTime, "gridColumnLastExecTime");
			this.gridColumnLastExecTime.FieldName = "LastExecutionTime";
			this.gridColumnLastExecTime.Name = "gridColumnLastExecTime";
			this.gridColumnLastExecTime.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			// 
			// gridColumnLastEndTime
			// 
			resources.ApplyResources(this.gridColumnLastEndTime, "gridColumnLastEndTime");
			this.gridColumnLastEndTime.FieldName = "LastEndTime";
			this.gridColumnLastEndTime.Name = "gridColumnLastEndTime";
			// 
			// gridColumnIndexCount
			// 
			resources.ApplyResources(this.gridColumnIndexCount, "gridColumnIndexCount");
			this.gridColumnIndexCount.DisplayFormat.FormatString = "N0";
			this.gridColumnIndexCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumnIndexCount.FieldName = "BestGenIndexCount";
			this.gridColumnIndexCount.Name = "gridColumnIndexCount";
			// 
			// gridColumnImprovedSQLCount
			// 
			resources.ApplyResources(this.gridColumnImprovedSQLCount, "gridColumnImprovedSQLCount");
			this.gridColumnImprovedSQLCount.DisplayFormat.FormatString = "N0";
			this.gridColumnImprovedSQLCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumnImprovedSQLCount.FieldName = "BestGenSQLCount";
			this.gridColumnImprovedSQLCount.Name = "gridColumnImprovedSQLCount";
			// 
			// gridColumnWorkloadSQLCount
			// 
			resources.ApplyResources(this.gridColumnWorkloadSQLCount, "gridColumnWorkloadSQLCount");
			this.gridColumnWorkloadSQLCount.DisplayFormat.FormatString = "N0";
			this.gridColumnWorkloadSQLCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.gridColumnWorkloadSQLCount.FieldName = "WorkloadSQLCount";
			this.gridColumnWorkloadSQLCount.Name = "gridColumnWorkloadSQLCount";
			// 
			// gridColumnID
			// 
			resources.ApplyResources(this.gridColumnID, "gridColumnID");
			this.gridColumnID.FieldName = "ID";
			this.gridColumnID.Name = "gridColumnID";
			// 
			// toolWindowContainer1
			// 
			this.toolWindowContainer1.Controls.Add(this.toolWindow1);
			resources.ApplyResources(this.toolWindowContainer1, "toolWindowContainer1");
			this.toolWindowContainer1.DockManager = this.dockManager1;
			this.toolWindowContainer1.Name = "toolWindowContainer1";
			// 
			// toolWindowContainer2
			// 
			this.toolWindowContainer2.Controls.Add(this.toolWindow2);
			resources.ApplyResources(this.toolWindowContainer2, "toolWindowContainer2");
			this.toolWindowContainer2.DockManager = this.dockManager1;
			this.toolWindowContainer2.Name = "toolWindowContainer2";
			// 
			// autoHideTabStripPanel1
			// 
			this.autoHideTabStripPanel1.AllowDrop = true;
			resources.ApplyResources(this.autoHideTabStripPanel1, "autoHideTabStripPanel1");
			this.autoHideTabStripPanel1.DockManager = this.dockManager1;
			this.autoHideTabStripPanel1.Name = "autoHideTabStripPanel1";
			// 
			// autoHideContainer1
			// 
			this.autoHideContainer1.AutoHideTabStripPanel = this.autoHideTabStripPanel1;
			this.autoHideContainer1.DockManager = this.dockManager1;
			resources.ApplyResources(this.autoHideContainer1, "autoHideContainer1");
			this.autoHideContainer1.Name = "autoHideContainer1";
			// 
			// autoHideTabStripPanel2
			// 
			this.autoHideTabStripPanel2.AllowDrop = true;
			resources.ApplyResources(this.autoHideTabStripPanel2, "autoHideTabStripPanel2");
			this.autoHideTabStripPanel2.DockManager = this.dockManager1;
			this.autoHideTabStripPanel2.Name = "autoHideTabStripPanel2";
			// 
			// autoHideContainer2
			// 
			this.autoHideContainer2.AutoHideTabStripPanel = this.autoHideTabStripPanel2;
			this.autoHideContainer2.DockManager = this.dockManager1;
			resources.ApplyResources(this.autoHideContainer2, "autoHideContainer2");
			this.autoHideContainer2.Name = "autoHideContainer2";
			// 
			// autoHideTabStripPanel3
			// 
			this.autoHideTabStripPanel3.AllowDrop = true;
			resources.ApplyResources(this.autoHideTabStripPanel3, "autoHideTabStripPanel3");
			this.autoHideTabStripPanel3.DockManager = this.dockManager1;
			this.autoHideTabStripPanel3.Name = "autoHideTabStripPanel3";
			// 
			// autoHideContainer3
			// 
			this.autoHideContainer3.AutoHideTabStripPanel = this.autoHideTabStripPanel3;
			this.autoHideContainer3.DockManager = this.dockManager1;
			resources.ApplyResources(this.autoHideContainer3, "autoHideContainer3");
			this.autoHideContainer3.Name = "autoHideContainer3";
			// 
			// autoHideTabStripPanel4
			// 
			this.autoHideTabStripPanel4.AllowDrop = true;
			resources.ApplyResources(this.autoHideTabStripPanel4, "autoHideTabStripPanel4");
			this.autoHideTabStripPanel4.DockManager = this.dockManager1;
			this.autoHideTabStripPanel4.Name = "autoHideTabStripPanel4";
			// 
			// autoHideContainer4
			// 
			this.autoHideContainer4.AutoHideTabStripPanel = this.autoHideTabStripPanel4;
			this.autoHideContainer4.DockManager = this.dockManager1;
			resources.ApplyResources(this.autoHideContainer4, "autoHideContainer4");
			this.autoHideContainer4.Name = "autoHideContainer4";
			// 
			// ucUIASetList
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.toolWindowContainer1);
			this.Controls.Add(this.autoHideContainer1);
			this.Controls.Add(this.autoHideContainer2);
			this.Controls.Add(this.toolWindowContainer2);
			this.Controls.Add(this.autoHideContainer3);
			this.Controls.Add(this.autoHideContainer4);
			this.Controls.Add(this.autoHideTabStripPanel2);
			this.Controls.Add(this.autoHideTabStripPanel4);
			this.Controls.Add(this.autoHideTabStripPanel3);
			this.Controls.Add(this.autoHideTabStripPanel1);
			this.Controls.Add(this.barDockControl3);
			this.Controls.Add(this.barDockControl4);
			this.Controls.Add(this.barDockControl2);
			this.Controls.Add(this.barDockControl1);
			this.Name = "ucUIASetList";
			((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
			this.toolWindow1.ResumeLayout(false);
			this.basePanel1.ResumeLayout(false);
			this.basePanel1.PerformLayout();
			this.tlpSummary.ResumeLayout(false);
			this.tlpSummary.PerformLayout();
			this.ucUIAAdviseProgressGraph1.ResumeLayout(false);
			this.ucUIAAdviseProgressGraph1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupCtrlGenInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlAdviseCriteria)).EndInit();
			this.pnlAdviseCriteria.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlCollectCriteria)).EndInit();
			this.pnlCollectCriteria.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
			this.toolWindow2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.toolWindowContainer1.ResumeLayout(false);
			this.toolWindowContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
