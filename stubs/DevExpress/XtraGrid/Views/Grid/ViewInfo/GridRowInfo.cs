// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo's GridRowInfo: a drawn row.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
  public class GridRowInfo
  {
    public int RowHandle { get; internal set; }
    public Rectangle Bounds { get; internal set; }
    public int Level { get; internal set; }
  }
}
