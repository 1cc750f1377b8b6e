// Stand-in for DevExpress XtraGrid.Columns' GridColumnSortInfoCollection: the sort columns of a view (the first GroupCount group the rows).
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
  public class GridColumnSortInfoCollection : CollectionBase
  {
    public GridColumnSortInfoCollection(ColumnView aView) { View = aView; }

    public ColumnView View { get; }
    public GridColumnSortInfo this[int aIndex] { get { return (GridColumnSortInfo)List[aIndex]; } }

    public int Add(GridColumnSortInfo aInfo)
    {
      Remove(aInfo.Column);
      var lIndex = List.Add(aInfo);
      aInfo.Column.SetSortOrderRaw(aInfo.SortOrder);
      View.SortChanged();
      return lIndex;
    }

    public void AddRange(GridColumnSortInfo[] aInfos)
    {
      foreach (var lInfo in aInfos) { Remove(lInfo.Column); List.Add(lInfo); lInfo.Column.SetSortOrderRaw(lInfo.SortOrder); }
      View.SortChanged();
    }

    public GridColumnSortInfo Add(GridColumn aColumn, ColumnSortOrder aOrder) { var lInfo = new GridColumnSortInfo(aColumn, aOrder); Add(lInfo); return lInfo; }

    public int IndexOf(GridColumn aColumn)
    {
      for (int i = 0; i < List.Count; i++) if (this[i].Column == aColumn) return i;
      return -1;
    }

    public void Remove(GridColumn aColumn)
    {
      var lIndex = IndexOf(aColumn);
      if (lIndex < 0) return;
      List.RemoveAt(lIndex);
      aColumn.SetSortOrderRaw(ColumnSortOrder.None);
    }

    /// <summary>Replaces the sort by one column (a header click): keeps the group columns in front.</summary>
    internal void SetSingle(GridColumn aColumn, ColumnSortOrder aOrder, int aGroupCount)
    {
      var lKeep = new List<GridColumnSortInfo>();
      for (int i = 0; i < Math.Min(aGroupCount, List.Count); i++) if (this[i].Column != aColumn) lKeep.Add(this[i]);
      foreach (GridColumnSortInfo lInfo in List) lInfo.Column.SetSortOrderRaw(ColumnSortOrder.None);
      List.Clear();
      foreach (var lInfo in lKeep) { List.Add(lInfo); lInfo.Column.SetSortOrderRaw(lInfo.SortOrder); }
      if (aOrder != ColumnSortOrder.None) { List.Add(new GridColumnSortInfo(aColumn, aOrder)); aColumn.SetSortOrderRaw(aOrder); }
      View.SortChanged();
    }

    public void ClearSorting()
    {
      foreach (GridColumnSortInfo lInfo in List) lInfo.Column.SetSortOrderRaw(ColumnSortOrder.None);
      List.Clear();
      View.SortChanged();
    }
  }
}
