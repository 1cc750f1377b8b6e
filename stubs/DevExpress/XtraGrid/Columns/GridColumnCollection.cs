// Stand-in for DevExpress XtraGrid.Columns' GridColumnCollection: the columns of a view.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
  public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
  {
    public GridColumnCollection(ColumnView aView) { View = aView; }

    public ColumnView View { get; }
    public GridColumn this[int aIndex] { get { return (GridColumn)List[aIndex]; } }
    public GridColumn this[string aFieldName] { get { return ColumnByFieldName(aFieldName); } }

    public int Add(GridColumn aColumn) { return List.Contains(aColumn) ? List.IndexOf(aColumn) : List.Add(aColumn); }
    public GridColumn AddField(string aFieldName) { var lColumn = new GridColumn { FieldName = aFieldName }; Add(lColumn); return lColumn; }
    public GridColumn AddVisible(string aFieldName) { var lColumn = AddField(aFieldName); lColumn.Visible = true; return lColumn; }
    public void AddRange(GridColumn[] aColumns) { foreach (var lColumn in aColumns) Add(lColumn); }
    public void Remove(GridColumn aColumn) { if (List.Contains(aColumn)) List.Remove(aColumn); }
    public bool Contains(GridColumn aColumn) { return List.Contains(aColumn); }
    public int IndexOf(GridColumn aColumn) { return List.IndexOf(aColumn); }

    public GridColumn ColumnByFieldName(string aFieldName)
    {
      foreach (GridColumn lColumn in List) if (lColumn.FieldName == aFieldName) return lColumn;
      return null;
    }

    public GridColumn ColumnByName(string aName)
    {
      foreach (GridColumn lColumn in List) if (lColumn.Name == aName) return lColumn;
      return null;
    }

    protected override void OnInsertComplete(int aIndex, object aValue) { View.ColumnAdded((GridColumn)aValue); }
    protected override void OnRemoveComplete(int aIndex, object aValue) { View.ColumnRemoved((GridColumn)aValue); }

    protected override void OnClear()
    {
      foreach (GridColumn lColumn in InnerList) lColumn.View = null;
    }

    protected override void OnClearComplete() { View.ColumnRemoved(null); }

    public new IEnumerator<GridColumn> GetEnumerator() { foreach (GridColumn lColumn in List) yield return lColumn; }
  }
}
