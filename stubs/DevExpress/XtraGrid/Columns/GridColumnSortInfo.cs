// Stand-in for DevExpress XtraGrid.Columns' GridColumnSortInfo(Collection): the view's sort columns (the first GroupCount group).
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
  public class GridColumnSortInfo
  {
    public GridColumnSortInfo(GridColumn aColumn, ColumnSortOrder aSortOrder) { Column = aColumn; SortOrder = aSortOrder; }
    public GridColumn Column { get; }
    public ColumnSortOrder SortOrder { get; }
  }
}
