using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's grid view: it can pin rows at the top (fixed rows, given by their data source index, set off by a
  /// line), keep one row always selected, and hand the rows an action applies to (GetRows/GetRowHandles).
  /// </summary>
  public class DevExpressGridView : GridView
  {
    private readonly List<int> FFixedRowsList = new List<int>();
    private bool FEnableFixedRows;
    private Color FFixedRowLineColor = Color.Red;

    public bool EnableFixedRows
    {
      get { return FEnableFixedRows; }
      set
      {
        if (FEnableFixedRows == value)
          return;
        FEnableFixedRows = value;
        if (!IsInitializing)
          RefreshData();
      }
    }

    public Color FixedRowLineColor
    {
      get { return FFixedRowLineColor; }
      set { FFixedRowLineColor = value; Invalidate(); }
    }

    /// <summary>
    /// The data source indexes of the rows pinned at the top while EnableFixedRows is on (RefreshData applies a change).
    /// </summary>
    public List<int> FixedRowsList
    {
      get { return FFixedRowsList; }
    }

    /// <summary>
    /// When on, a click on empty space or a deselecting click leaves the focused row selected.
    /// </summary>
    public bool MustHasRowSelected { get; set; } = true;

    protected override void BuildData()
    {
      base.BuildData();
      if (!FEnableFixedRows || FFixedRowsList.Count == 0 || GroupCount > 0)
        return;
      List<int> lFixed = new List<int>();
      foreach (int lIndex in FFixedRowsList)
      {
        int lHandle = GetRowHandle(lIndex);
        if (lHandle >= 0 && !lFixed.Contains(lHandle))
          lFixed.Add(lHandle);
      }
      FVisibleRows.RemoveAll(h => lFixed.Contains(h));
      FVisibleRows.InsertRange(0, lFixed);
    }

    protected override void Draw(Graphics aGraphics, Rectangle aBounds)
    {
      base.Draw(aGraphics, aBounds);
      int lFixedCount = FixedCount();
      if (lFixedCount == 0)
        return;
      int lLastFixed = FVisibleRows[lFixedCount - 1];
      foreach (KeyValuePair<int, Rectangle> lRow in CalcLayout(aBounds).Rows)
        if (lRow.Key == lLastFixed)
        {
          using (Pen lPen = new Pen(FFixedRowLineColor, 2))
            aGraphics.DrawLine(lPen, lRow.Value.Left, lRow.Value.Bottom - 1, lRow.Value.Right, lRow.Value.Bottom - 1);
          break;
        }
    }

    private int FixedCount()
    {
      if (!FEnableFixedRows || GroupCount > 0)
        return 0;
      int lCount = 0;
      while (lCount < FVisibleRows.Count && FFixedRowsList.Contains(GetDataSourceRowIndex(FVisibleRows[lCount])))
        lCount++;
      return lCount;
    }

    protected override void RaiseMouseUp(System.Windows.Forms.MouseEventArgs e)
    {
      base.RaiseMouseUp(e);
      if (MustHasRowSelected && IsMultiSelect && SelectedRowsCount == 0 && IsDataRow(FocusedRowHandle))
        SelectRow(FocusedRowHandle);
    }

    /// <summary>
    /// The rows of aScope: the selected ones, the current one (aGetCurrent, else the focused row), or both.
    /// </summary>
    public IEnumerable<T> GetRows<T>(TActionScope aScope, Func<T> aGetCurrent)
    {
      List<T> lRows = new List<T>();
      foreach (int lHandle in GetRowHandles(aScope, aGetCurrent))
        if (GetRow(lHandle) is T)
          lRows.Add((T)GetRow(lHandle));
      return lRows;
    }

    public IEnumerable<int> GetRowHandles<T>(TActionScope aScope, Func<T> aGetCurrent)
    {
      List<int> lHandles = new List<int>();
      if (aScope != TActionScope.OnlyCurrent)
        foreach (int lHandle in GetSelectedRows())
          if (IsDataRow(lHandle))
            lHandles.Add(lHandle);
      if (aScope != TActionScope.OnlySelected)
      {
        int lCurrent = CurrentRowHandle(aGetCurrent);
        if (lCurrent >= 0 && !lHandles.Contains(lCurrent))
          lHandles.Add(lCurrent);
      }
      return lHandles;
    }

    private int CurrentRowHandle<T>(Func<T> aGetCurrent)
    {
      object lCurrent = aGetCurrent != null ? (object)aGetCurrent() : null;
      if (lCurrent != null)
        for (int lHandle = 0; lHandle < DataRowCount; lHandle++)
          if (lCurrent.Equals(GetRow(lHandle)))
            return lHandle;
      return IsDataRow(FocusedRowHandle) ? FocusedRowHandle : -1;
    }
  }
}
