// Stand-in for DevExpress XtraGrid.Views.Base's event args and delegates (unbound data, display text, sorting, drawing, focus, filter).
using System;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
  public enum ScrollVisibility { Never, Always, Auto }
  public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }

  public class CustomColumnDataEventArgs : EventArgs
  {
    public CustomColumnDataEventArgs(GridColumn aColumn, int aListSourceRowIndex, object aRow, object aValue, bool aIsGetData)
    {
      Column = aColumn; ListSourceRowIndex = aListSourceRowIndex; Row = aRow; Value = aValue; IsGetData = aIsGetData;
    }
    public GridColumn Column { get; }
    public int ListSourceRowIndex { get; }
    public object Row { get; }
    public object Value { get; set; }
    public bool IsGetData { get; }
    public bool IsSetData { get { return !IsGetData; } }
  }
  public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

  public class CustomColumnDisplayTextEventArgs : EventArgs
  {
    public CustomColumnDisplayTextEventArgs(GridColumn aColumn, object aValue, string aDisplayText, int aListSourceRowIndex, int aGroupRowHandle)
    {
      Column = aColumn; Value = aValue; DisplayText = aDisplayText; ListSourceRowIndex = aListSourceRowIndex; GroupRowHandle = aGroupRowHandle;
    }
    public GridColumn Column { get; }
    public object Value { get; }
    public string DisplayText { get; set; }
    public int ListSourceRowIndex { get; }
    public int GroupRowHandle { get; }
    public bool IsForGroupRow { get { return GroupRowHandle < 0 && GroupRowHandle != int.MinValue; } }
  }
  public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

  public class CustomColumnSortEventArgs : EventArgs
  {
    public CustomColumnSortEventArgs(GridColumn aColumn, object aRow1, object aRow2, object aValue1, object aValue2, int aIndex1, int aIndex2, ColumnSortOrder aOrder)
    {
      Column = aColumn; RowObject1 = aRow1; RowObject2 = aRow2; Value1 = aValue1; Value2 = aValue2;
      ListSourceRowIndex1 = aIndex1; ListSourceRowIndex2 = aIndex2; SortOrder = aOrder;
    }
    public GridColumn Column { get; }
    public object RowObject1 { get; }
    public object RowObject2 { get; }
    public object Value1 { get; }
    public object Value2 { get; }
    public int ListSourceRowIndex1 { get; }
    public int ListSourceRowIndex2 { get; }
    public ColumnSortOrder SortOrder { get; }
    public int Result { get; set; }
    public bool Handled { get; set; }
  }
  public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

  public class CustomDrawEventArgs : EventArgs
  {
    public CustomDrawEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance)
    {
      Cache = aCache; Bounds = aBounds; Appearance = aAppearance;
    }
    public GraphicsCache Cache { get; }
    public Graphics Graphics { get { return Cache.Graphics; } }
    public Rectangle Bounds { get; }
    public AppearanceObject Appearance { get; }
    public bool Handled { get; set; }
  }

  public class CustomDrawObjectEventArgs : CustomDrawEventArgs
  {
    public CustomDrawObjectEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, object aInfo) : base(aCache, aBounds, aAppearance) { Info = aInfo; }
    public object Info { get; }
  }

  public class RowCellCustomDrawEventArgs : CustomDrawObjectEventArgs
  {
    public RowCellCustomDrawEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, int aRowHandle, GridColumn aColumn, object aCellValue, string aDisplayText)
      : base(aCache, aBounds, aAppearance, null)
    {
      RowHandle = aRowHandle; Column = aColumn; CellValue = aCellValue; DisplayText = aDisplayText;
    }
    public int RowHandle { get; }
    public GridColumn Column { get; }
    public object CellValue { get; }
    public string DisplayText { get; set; }
  }
  public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

  public class RowObjectCustomDrawEventArgs : CustomDrawObjectEventArgs
  {
    public RowObjectCustomDrawEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, int aRowHandle, object aInfo)
      : base(aCache, aBounds, aAppearance, aInfo) { RowHandle = aRowHandle; }
    public int RowHandle { get; }
  }
  public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

  public class FocusedRowChangedEventArgs : EventArgs
  {
    public FocusedRowChangedEventArgs(int aPrevFocusedRowHandle, int aFocusedRowHandle) { PrevFocusedRowHandle = aPrevFocusedRowHandle; FocusedRowHandle = aFocusedRowHandle; }
    public int PrevFocusedRowHandle { get; }
    public int FocusedRowHandle { get; }
  }
  public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

  public class FocusedColumnChangedEventArgs : EventArgs
  {
    public FocusedColumnChangedEventArgs(GridColumn aPrev, GridColumn aFocused) { PrevFocusedColumn = aPrev; FocusedColumn = aFocused; }
    public GridColumn PrevFocusedColumn { get; }
    public GridColumn FocusedColumn { get; }
  }
  public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

  public class RowAllowEventArgs : EventArgs
  {
    public RowAllowEventArgs(int aRowHandle, bool aAllow) { RowHandle = aRowHandle; Allow = aAllow; }
    public int RowHandle { get; }
    public bool Allow { get; set; }
  }
  public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

  public class RowFilterEventArgs : EventArgs
  {
    public RowFilterEventArgs(int aListSourceRow) { ListSourceRow = aListSourceRow; Visible = true; }
    public int ListSourceRow { get; }
    public bool Visible { get; set; }
    public bool Handled { get; set; }
  }
  public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

  public class CellValueChangedEventArgs : EventArgs
  {
    public CellValueChangedEventArgs(int aRowHandle, GridColumn aColumn, object aValue) { RowHandle = aRowHandle; Column = aColumn; Value = aValue; }
    public int RowHandle { get; }
    public GridColumn Column { get; }
    public object Value { get; }
  }
  public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
}
