// Stand-in for DevExpress XtraGrid.Views.Base's ColumnView: the data side of a grid view (rows, unbound values, sort, filter,
// groups, focus and selection), addressed by DevExpress-style row handles (data rows 0..n-1, group rows negative).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
  public class ColumnView : BaseView
  {
    /// <summary>A group row: the rows sharing Value in Column under its parent group.</summary>
    protected internal class GroupRowInfo
    {
      public int Handle;
      public int Level;
      public GridColumn Column;
      public object Value;
      public int FirstDataHandle;
      public int DataCount;
      public bool Expanded = true;
      public List<GroupRowInfo> Children = new List<GroupRowInfo>();
    }

    private IList FListRows = new object[0];
    private readonly List<int> FDataRows = new List<int>();
    protected internal readonly List<GroupRowInfo> FGroups = new List<GroupRowInfo>();
    private readonly List<GroupRowInfo> FTopGroups = new List<GroupRowInfo>();
    /// <summary>The row handles in display order (group rows and the data rows of expanded groups).</summary>
    protected internal readonly List<int> FVisibleRows = new List<int>();
    private readonly Dictionary<GridColumn, Dictionary<int, object>> FUnboundCache = new Dictionary<GridColumn, Dictionary<int, object>>();
    private readonly List<GridColumn> FVisibleColumns = new List<GridColumn>();
    private readonly HashSet<int> FSelected = new HashSet<int>();
    private int FFocusedRowHandle = GridControl.InvalidRowHandle;
    private GridColumn FFocusedColumn;
    private object FOwnDataSource;
    private IBindingList FBindingList;
    private bool FDataBuilt;

    public ColumnView()
    {
      Columns = CreateColumnCollection();
      SortInfo = new GridColumnSortInfoCollection(this);
    }

    protected virtual GridColumnCollection CreateColumnCollection() { return new GridColumnCollection(this); }

    public GridColumnCollection Columns { get; }
    public GridColumnSortInfoCollection SortInfo { get; }
    public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
    public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;

    public event CustomColumnDataEventHandler CustomUnboundColumnData;
    public event CustomColumnSortEventHandler CustomColumnSort;
    public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
    public event FocusedRowChangedEventHandler FocusedRowChanged;
    public event FocusedColumnChangedEventHandler FocusedColumnChanged;
    public event SelectionChangedEventHandler SelectionChanged;
    public event RowFilterEventHandler CustomRowFilter;
    public event CancelEventHandler ShowingEditor;
    public event CellValueChangedEventHandler CellValueChanged;
    public event EventHandler ColumnChanged;

    /// <summary>The list shown: the grid control's data source (or one given to this view).</summary>
    public object DataSource { get { return FOwnDataSource ?? GridControl?.DataSource; } }
    internal void SetDataSource(object aDataSource) { FOwnDataSource = aDataSource; DataSourceReset(); }

    public override int RowCount { get { EnsureData(); return GroupColumnCount > 0 ? FVisibleRows.Count : FDataRows.Count; } }
    public int DataRowCount { get { EnsureData(); return FDataRows.Count; } }
    public virtual bool IsMultiSelect { get { return false; } }

    /// <summary>How many of the first sort columns group the rows.</summary>
    protected virtual int GroupColumnCount { get { return 0; } }
    protected internal int ListSourceCount { get { return FListRows.Count; } }

    // ---- data --------------------------------------------------------------------------------------------

    protected void EnsureData() { if (!FDataBuilt) BuildData(); }

    /// <summary>The grid's data source has been replaced: reload, clear selection, focus the first row.</summary>
    internal void DataSourceReset()
    {
      FSelected.Clear();
      var lPrev = FFocusedRowHandle;
      FFocusedRowHandle = GridControl.InvalidRowHandle;
      BuildData();
      if (FDataRows.Count > 0) FFocusedRowHandle = FVisibleRows.Count > 0 ? FirstDataOrVisible() : 0;
      RaiseDataSourceChanged();
      LayoutChanged();
      if (lPrev != FFocusedRowHandle || FFocusedRowHandle != GridControl.InvalidRowHandle) RaiseFocusMoved(lPrev);
    }

    /// <summary>The view moved the focus itself (its list loaded or changed): a multi-select view selects the focused row, then FocusedRowChanged.</summary>
    private void RaiseFocusMoved(int aPrev)
    {
      if (IsMultiSelect && IsDataRow(FFocusedRowHandle)) SelectOnly(FFocusedRowHandle);
      FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(aPrev, FFocusedRowHandle));
    }

    private int FirstDataOrVisible() { return GroupColumnCount > 0 && FVisibleRows.Count > 0 ? FVisibleRows[0] : 0; }

    public override void RefreshData()
    {
      if (IsInitializing) return;
      var lPrev = FFocusedRowHandle;
      BuildData();
      if (FDataRows.Count == 0) FFocusedRowHandle = GridControl.InvalidRowHandle;
      else if (!IsValidRowHandle(FFocusedRowHandle)) FFocusedRowHandle = lPrev >= FDataRows.Count ? FDataRows.Count - 1 : FirstDataOrVisible();
      LayoutChanged();
      if (lPrev != FFocusedRowHandle) RaiseFocusMoved(lPrev);
    }

    protected virtual void BuildData()
    {
      FDataBuilt = true;
      FUnboundCache.Clear();
      FListRows = ListSourceHelper.GetRows(DataSource);
      FollowList(FListRows as IBindingList);
      var lOldSelected = new HashSet<int>(FSelected);
      FSelected.Clear();
      FDataRows.Clear();
      for (int i = 0; i < FListRows.Count; i++)
      {
        if (!IsListRowVisible(i)) continue;
        FDataRows.Add(i);
        if (lOldSelected.Contains(i)) FSelected.Add(i);
      }
      if (SortInfo.Count > 0) FDataRows.Sort(CompareListRows);
      BuildGroups();
    }

    /// <summary>Listens to the shown list's changes (rows added, removed, changed) to show them, as the grid does.</summary>
    private void FollowList(IBindingList aList)
    {
      if (FBindingList == aList) return;
      if (FBindingList != null) FBindingList.ListChanged -= List_ListChanged;
      FBindingList = aList;
      if (aList != null) aList.ListChanged += List_ListChanged;
    }

    private void List_ListChanged(object sender, ListChangedEventArgs e) { RefreshData(); }

    private bool IsListRowVisible(int aListIndex)
    {
      if (CustomRowFilter == null) return true;
      var lArgs = new RowFilterEventArgs(aListIndex);
      CustomRowFilter(this, lArgs);
      return !lArgs.Handled || lArgs.Visible;
    }

    private int CompareListRows(int aLeft, int aRight)
    {
      if (aLeft == aRight) return 0;
      for (int i = 0; i < SortInfo.Count; i++)
      {
        var lInfo = SortInfo[i];
        var lResult = CompareCells(lInfo.Column, aLeft, aRight, lInfo.SortOrder);
        if (lResult != 0) return lInfo.SortOrder == ColumnSortOrder.Descending ? -lResult : lResult;
      }
      return aLeft.CompareTo(aRight);
    }

    /// <summary>Compares two list rows by aColumn in ascending terms (CustomColumnSort first when the column asks for it).</summary>
    protected int CompareCells(GridColumn aColumn, int aLeft, int aRight, ColumnSortOrder aOrder)
    {
      var lValue1 = GetListValue(aColumn, aLeft);
      var lValue2 = GetListValue(aColumn, aRight);
      if (aColumn.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
      {
        var lArgs = new CustomColumnSortEventArgs(aColumn, FListRows[aLeft], FListRows[aRight], lValue1, lValue2, aLeft, aRight, aOrder);
        CustomColumnSort(this, lArgs);
        if (lArgs.Handled) return Math.Sign(lArgs.Result);
      }
      if (aColumn.SortMode == ColumnSortMode.DisplayText)
        return string.Compare(GetDisplayText(aColumn, aLeft, lValue1), GetDisplayText(aColumn, aRight, lValue2), StringComparison.CurrentCultureIgnoreCase);
      return CompareValues(lValue1, lValue2);
    }

    internal static int CompareValues(object aLeft, object aRight)
    {
      if (aLeft is DBNull) aLeft = null;
      if (aRight is DBNull) aRight = null;
      if (aLeft == null) return aRight == null ? 0 : -1;
      if (aRight == null) return 1;
      if (aLeft.GetType() == aRight.GetType() && aLeft is IComparable) return ((IComparable)aLeft).CompareTo(aRight);
      if (IsNumber(aLeft) && IsNumber(aRight)) return Convert.ToDecimal(aLeft).CompareTo(Convert.ToDecimal(aRight));
      return string.Compare(Convert.ToString(aLeft), Convert.ToString(aRight), StringComparison.CurrentCultureIgnoreCase);
    }

    private static bool IsNumber(object aValue)
    {
      return aValue is int || aValue is long || aValue is short || aValue is byte || aValue is decimal || aValue is double || aValue is float || aValue is uint || aValue is ulong;
    }

    private void BuildGroups()
    {
      FGroups.Clear();
      FTopGroups.Clear();
      FVisibleRows.Clear();
      var lGroupCount = Math.Min(GroupColumnCount, SortInfo.Count);
      if (lGroupCount == 0)
      {
        for (int i = 0; i < FDataRows.Count; i++) FVisibleRows.Add(i);
        return;
      }
      BuildGroupLevel(FTopGroups, 0, lGroupCount, 0, FDataRows.Count);
      foreach (var lGroup in FTopGroups) AddVisibleRows(lGroup);
    }

    private void BuildGroupLevel(List<GroupRowInfo> aTarget, int aLevel, int aLevels, int aFirst, int aEnd)
    {
      var lColumn = SortInfo[aLevel].Column;
      int lStart = aFirst;
      while (lStart < aEnd)
      {
        var lValue = GetListValue(lColumn, FDataRows[lStart]);
        int lStop = lStart + 1;
        while (lStop < aEnd && CompareValues(GetListValue(lColumn, FDataRows[lStop]), lValue) == 0) lStop++;
        var lGroup = new GroupRowInfo { Handle = -(FGroups.Count + 1), Level = aLevel, Column = lColumn, Value = lValue, FirstDataHandle = lStart, DataCount = lStop - lStart };
        FGroups.Add(lGroup);
        aTarget.Add(lGroup);
        if (aLevel + 1 < aLevels) BuildGroupLevel(lGroup.Children, aLevel + 1, aLevels, lStart, lStop);
        lStart = lStop;
      }
    }

    private void AddVisibleRows(GroupRowInfo aGroup)
    {
      FVisibleRows.Add(aGroup.Handle);
      if (!aGroup.Expanded) return;
      if (aGroup.Children.Count > 0) foreach (var lChild in aGroup.Children) AddVisibleRows(lChild);
      else for (int i = 0; i < aGroup.DataCount; i++) FVisibleRows.Add(aGroup.FirstDataHandle + i);
    }

    /// <summary>Rebuilds the display order after a group was expanded or collapsed.</summary>
    protected void RebuildVisibleRows()
    {
      FVisibleRows.Clear();
      if (FTopGroups.Count == 0) { for (int i = 0; i < FDataRows.Count; i++) FVisibleRows.Add(i); }
      else foreach (var lGroup in FTopGroups) AddVisibleRows(lGroup);
      LayoutChanged();
    }

    protected internal GroupRowInfo GetGroup(int aRowHandle)
    {
      var lIndex = -aRowHandle - 1;
      return aRowHandle < 0 && lIndex < FGroups.Count ? FGroups[lIndex] : null;
    }

    /// <summary>Forgets the unbound values read so far (each paint asks the handlers again).</summary>
    protected void ClearUnboundCache() { FUnboundCache.Clear(); }

    internal void SortChanged() { if (!IsInitializing && FDataBuilt) RefreshData(); }

    internal void SetColumnSortOrder(GridColumn aColumn, ColumnSortOrder aOrder)
    {
      if (aOrder == ColumnSortOrder.None) { SortInfo.Remove(aColumn); SortChanged(); }
      else SortInfo.Add(new GridColumnSortInfo(aColumn, aOrder));
    }

    public virtual int GroupIndexOf(GridColumn aColumn)
    {
      var lIndex = SortInfo.IndexOf(aColumn);
      return lIndex >= 0 && lIndex < GroupColumnCount ? lIndex : -1;
    }

    // ---- values ------------------------------------------------------------------------------------------

    /// <summary>The value of aColumn in list row aListIndex: the bound field, or CustomUnboundColumnData for unbound columns.</summary>
    protected internal object GetListValue(GridColumn aColumn, int aListIndex)
    {
      if (aColumn == null || aListIndex < 0 || aListIndex >= FListRows.Count) return null;
      var lRow = FListRows[aListIndex];
      if (!aColumn.IsUnbound) return ListSourceHelper.GetValue(lRow, aColumn.FieldName);
      Dictionary<int, object> lCache;
      if (!FUnboundCache.TryGetValue(aColumn, out lCache)) FUnboundCache[aColumn] = lCache = new Dictionary<int, object>();
      object lValue;
      if (lCache.TryGetValue(aListIndex, out lValue)) return lValue;
      var lArgs = new CustomColumnDataEventArgs(aColumn, aListIndex, lRow, null, true);
      CustomUnboundColumnData?.Invoke(this, lArgs);
      lCache[aListIndex] = lArgs.Value;
      return lArgs.Value;
    }

    /// <summary>The text a cell shows: the column's display format or editor text, then CustomColumnDisplayText.</summary>
    protected internal string GetDisplayText(GridColumn aColumn, int aListIndex, object aValue)
    {
      string lText;
      if (aColumn.DisplayFormat.FormatType != DevExpress.Utils.FormatType.None) lText = aColumn.DisplayFormat.GetDisplayText(aValue);
      else if (aColumn.ColumnEdit != null) lText = aColumn.ColumnEdit.GetDisplayText(aValue);
      else lText = aValue == null || aValue is DBNull ? "" : Convert.ToString(aValue);
      if (CustomColumnDisplayText == null) return lText;
      var lArgs = new CustomColumnDisplayTextEventArgs(aColumn, aValue, lText, aListIndex, 0);
      CustomColumnDisplayText(this, lArgs);
      return lArgs.DisplayText ?? "";
    }

    public int GetDataSourceRowIndex(int aRowHandle)
    {
      EnsureData();
      return IsDataRow(aRowHandle) ? FDataRows[aRowHandle] : GridControl.InvalidRowHandle;
    }

    public int GetRowHandle(int aDataSourceIndex)
    {
      EnsureData();
      var lHandle = FDataRows.IndexOf(aDataSourceIndex);
      return lHandle >= 0 ? lHandle : GridControl.InvalidRowHandle;
    }

    public object GetRow(int aRowHandle)
    {
      EnsureData();
      return IsDataRow(aRowHandle) ? FListRows[FDataRows[aRowHandle]] : null;
    }

    public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
    public object GetFocusedRowCellValue(GridColumn aColumn) { return GetRowCellValue(FocusedRowHandle, aColumn); }
    public object GetFocusedRowCellValue(string aFieldName) { return GetRowCellValue(FocusedRowHandle, aFieldName); }

    public object GetRowCellValue(int aRowHandle, GridColumn aColumn)
    {
      EnsureData();
      if (IsDataRow(aRowHandle)) return GetListValue(aColumn, FDataRows[aRowHandle]);
      var lGroup = GetGroup(aRowHandle);
      return lGroup != null && lGroup.Column == aColumn ? lGroup.Value : null;
    }

    public object GetRowCellValue(int aRowHandle, string aFieldName)
    {
      var lColumn = Columns.ColumnByFieldName(aFieldName);
      if (lColumn != null) return GetRowCellValue(aRowHandle, lColumn);
      return ListSourceHelper.GetValue(GetRow(aRowHandle), aFieldName);
    }

    public string GetRowCellDisplayText(int aRowHandle, GridColumn aColumn)
    {
      EnsureData();
      if (!IsDataRow(aRowHandle) || aColumn == null) return "";
      var lIndex = FDataRows[aRowHandle];
      return GetDisplayText(aColumn, lIndex, GetListValue(aColumn, lIndex));
    }

    public string GetRowCellDisplayText(int aRowHandle, string aFieldName) { return GetRowCellDisplayText(aRowHandle, Columns.ColumnByFieldName(aFieldName)); }

    public void SetRowCellValue(int aRowHandle, GridColumn aColumn, object aValue)
    {
      if (!IsDataRow(aRowHandle) || aColumn == null) return;
      var lIndex = FDataRows[aRowHandle];
      if (aColumn.IsUnbound)
      {
        CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(aColumn, lIndex, FListRows[lIndex], aValue, false));
        Dictionary<int, object> lCache;
        if (FUnboundCache.TryGetValue(aColumn, out lCache)) lCache.Remove(lIndex);
      }
      else ListSourceHelper.SetValue(FListRows[lIndex], aColumn.FieldName, aValue);
      CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(aRowHandle, aColumn, aValue));
      Invalidate();
    }

    public void SetRowCellValue(int aRowHandle, string aFieldName, object aValue) { SetRowCellValue(aRowHandle, Columns.ColumnByFieldName(aFieldName), aValue); }

    public bool IsDataRow(int aRowHandle) { EnsureData(); return aRowHandle >= 0 && aRowHandle < FDataRows.Count; }
    public bool IsGroupRow(int aRowHandle) { EnsureData(); return GetGroup(aRowHandle) != null; }
    public bool IsValidRowHandle(int aRowHandle) { return IsDataRow(aRowHandle) || IsGroupRow(aRowHandle); }
    public bool IsFirstRow { get { return FVisibleRows.Count > 0 && FocusedRowHandle == FVisibleRows[0]; } }
    public bool IsLastRow { get { return FVisibleRows.Count > 0 && FocusedRowHandle == FVisibleRows[FVisibleRows.Count - 1]; } }

    public int GetVisibleIndex(int aRowHandle) { EnsureData(); return FVisibleRows.IndexOf(aRowHandle); }
    public int GetVisibleRowHandle(int aVisibleIndex) { EnsureData(); return aVisibleIndex >= 0 && aVisibleIndex < FVisibleRows.Count ? FVisibleRows[aVisibleIndex] : GridControl.InvalidRowHandle; }

    /// <summary>Drops the cached unbound values of a row and repaints it.</summary>
    public void RefreshRow(int aRowHandle)
    {
      if (IsDataRow(aRowHandle))
      {
        var lIndex = FDataRows[aRowHandle];
        foreach (var lCache in FUnboundCache.Values) lCache.Remove(lIndex);
      }
      Invalidate();
    }

    /// <summary>
    /// This clears the cached unbound values of every column in the row and repaints the view,
    /// where DevExpress updates only the one cell.
    /// </summary>
    public void RefreshRowCell(int aRowHandle, GridColumn aColumn) { RefreshRow(aRowHandle); }
    /// <summary>
    /// This only repaints the view and always reports success; the DevExpress method validates the
    /// focused row and saves its values to the data source.
    /// </summary>
    public virtual bool UpdateCurrentRow() { Invalidate(); return true; }
    /// <summary>
    /// No in-place editor exists in this stub, so this always returns true with nothing to post,
    /// and the three methods below do nothing; in DevExpress they post, close, open and hide the
    /// focused cell's editor.
    /// </summary>
    public bool PostEditor() { return true; }
    public void CloseEditor() { }
    public void ShowEditor() { }
    public void HideEditor() { }

    // ---- focus and selection -----------------------------------------------------------------------------

    public int FocusedRowHandle
    {
      get { EnsureData(); return FFocusedRowHandle; }
      set
      {
        EnsureData();
        if (value != GridControl.InvalidRowHandle && !IsValidRowHandle(value)) value = FDataRows.Count == 0 ? GridControl.InvalidRowHandle : Math.Max(0, Math.Min(value, FDataRows.Count - 1));
        if (FFocusedRowHandle == value) return;
        var lPrev = FFocusedRowHandle;
        FFocusedRowHandle = value;
        if (!IsMultiSelect) RaiseSelectionChanged(CollectionChangeAction.Refresh, value);
        MakeRowVisible(value);
        Invalidate();
        FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(lPrev, value));
      }
    }

    public GridColumn FocusedColumn
    {
      get { return FFocusedColumn; }
      set
      {
        if (FFocusedColumn == value) return;
        var lPrev = FFocusedColumn;
        FFocusedColumn = value;
        Invalidate();
        FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(lPrev, value));
      }
    }

    public object FocusedValue { get { return GetRowCellValue(FocusedRowHandle, FocusedColumn); } }

    public virtual void MakeRowVisible(int aRowHandle) { }
    public void MoveFirst() { if (FVisibleRows.Count > 0) FocusedRowHandle = FVisibleRows[0]; }
    public void MoveLast() { if (FVisibleRows.Count > 0) FocusedRowHandle = FVisibleRows[FVisibleRows.Count - 1]; }
    public void MoveNext() { MoveBy(1); }
    public void MovePrev() { MoveBy(-1); }

    protected void MoveBy(int aDelta)
    {
      if (FVisibleRows.Count == 0) return;
      var lIndex = FVisibleRows.IndexOf(FocusedRowHandle);
      lIndex = Math.Max(0, Math.Min(FVisibleRows.Count - 1, (lIndex < 0 ? 0 : lIndex) + aDelta));
      FocusedRowHandle = FVisibleRows[lIndex];
    }

    public int[] GetSelectedRows()
    {
      EnsureData();
      if (!IsMultiSelect) return IsValidRowHandle(FFocusedRowHandle) ? new[] { FFocusedRowHandle } : new int[0];
      var lHandles = new List<int>();
      for (int i = 0; i < FDataRows.Count; i++) if (FSelected.Contains(FDataRows[i])) lHandles.Add(i);
      return lHandles.ToArray();
    }

    public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

    public bool IsRowSelected(int aRowHandle)
    {
      EnsureData();
      if (!IsMultiSelect) return aRowHandle == FFocusedRowHandle && IsValidRowHandle(aRowHandle);
      return IsDataRow(aRowHandle) && FSelected.Contains(FDataRows[aRowHandle]);
    }

    public void SelectRow(int aRowHandle)
    {
      if (!IsMultiSelect || !IsDataRow(aRowHandle) || !FSelected.Add(FDataRows[aRowHandle])) return;
      Invalidate();
      RaiseSelectionChanged(CollectionChangeAction.Add, aRowHandle);
    }

    public void UnselectRow(int aRowHandle)
    {
      if (!IsMultiSelect || !IsDataRow(aRowHandle) || !FSelected.Remove(FDataRows[aRowHandle])) return;
      Invalidate();
      RaiseSelectionChanged(CollectionChangeAction.Remove, aRowHandle);
    }

    public void SelectRange(int aStartHandle, int aEndHandle)
    {
      if (!IsMultiSelect) return;
      var lFrom = GetVisibleIndex(aStartHandle);
      var lTo = GetVisibleIndex(aEndHandle);
      if (lFrom < 0 || lTo < 0) return;
      for (int i = Math.Min(lFrom, lTo); i <= Math.Max(lFrom, lTo); i++) if (IsDataRow(FVisibleRows[i])) FSelected.Add(FDataRows[FVisibleRows[i]]);
      Invalidate();
      RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
    }

    public void ClearSelection()
    {
      if (FSelected.Count == 0) return;
      FSelected.Clear();
      Invalidate();
      RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
    }

    public void SelectAll()
    {
      if (!IsMultiSelect) return;
      foreach (var lIndex in FDataRows) FSelected.Add(lIndex);
      Invalidate();
      RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
    }

    /// <summary>Selects only aRowHandle (a plain click in a multi-select view).</summary>
    protected void SelectOnly(int aRowHandle)
    {
      FSelected.Clear();
      if (IsDataRow(aRowHandle)) FSelected.Add(FDataRows[aRowHandle]);
      Invalidate();
      RaiseSelectionChanged(CollectionChangeAction.Refresh, aRowHandle);
    }

    protected void RaiseSelectionChanged(CollectionChangeAction aAction, int aRowHandle) { SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(aAction, aRowHandle)); }

    /// <summary>Raises ShowingEditor for the focused cell; true when an editor may be shown.</summary>
    protected bool RaiseShowingEditor()
    {
      var lArgs = new CancelEventArgs();
      ShowingEditor?.Invoke(this, lArgs);
      return !lArgs.Cancel;
    }

    // ---- columns -----------------------------------------------------------------------------------------

    /// <summary>The shown columns in VisibleIndex order.</summary>
    public virtual List<GridColumn> VisibleColumns { get { return FVisibleColumns; } }

    internal void ColumnAdded(GridColumn aColumn)
    {
      aColumn.View = this;
      FVisibleColumns.Remove(aColumn);
      if (aColumn.Visible) FVisibleColumns.Insert(Math.Min(Math.Max(0, aColumn.VisibleIndex), FVisibleColumns.Count), aColumn);
      RenumberVisibleColumns();
    }

    internal void ColumnRemoved(GridColumn aColumn)
    {
      if (aColumn == null) FVisibleColumns.Clear();
      else { aColumn.View = null; FVisibleColumns.Remove(aColumn); SortInfo.Remove(aColumn); FUnboundCache.Remove(aColumn); }
      if (FFocusedColumn == aColumn || aColumn == null) FFocusedColumn = null;
      RenumberVisibleColumns();
    }

    internal void ColumnVisibilityChanged(GridColumn aColumn, int aVisibleIndex)
    {
      FVisibleColumns.Remove(aColumn);
      if (aVisibleIndex >= 0) FVisibleColumns.Insert(Math.Min(aVisibleIndex, FVisibleColumns.Count), aColumn);
      else aColumn.SetVisibleIndexRaw(-1);
      RenumberVisibleColumns();
    }

    private void RenumberVisibleColumns()
    {
      for (int i = 0; i < FVisibleColumns.Count; i++) FVisibleColumns[i].SetVisibleIndexRaw(i);
      ColumnChanged?.Invoke(this, EventArgs.Empty);
      LayoutChanged();
    }

    public override void EndInit()
    {
      // Designer columns whose visibility nobody set (no layout resources) are all shown, in order.
      if (Columns.Count > 0 && !Columns.Any(c => c.VisibilitySet))
        foreach (var lColumn in Columns.ToList()) lColumn.Visible = true;
      base.EndInit();
    }
  }
}
