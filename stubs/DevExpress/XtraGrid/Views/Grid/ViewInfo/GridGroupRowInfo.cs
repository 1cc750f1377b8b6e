// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo's GridGroupRowInfo: a group row as a custom-draw handler sees it.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
  public class GridGroupRowInfo : GridDataRowInfo
  {
    public GridColumn Column { get; internal set; }
    public object EditValue { get; internal set; }
    public string GroupText { get; set; }
    public bool Expanded { get; internal set; }
    public int ChildCount { get; internal set; }
  }
}
