// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo's GridDataRowInfo: a drawn data row.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
  public class GridDataRowInfo : GridRowInfo
  {
  }
}
