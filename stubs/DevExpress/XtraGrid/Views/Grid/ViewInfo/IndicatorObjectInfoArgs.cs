// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo's IndicatorObjectInfoArgs: the row indicator cell as a custom-draw handler sees it.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
  public class IndicatorObjectInfoArgs
  {
    public int ImageIndex { get; set; } = -1;
    public string DisplayText { get; set; }
    public Rectangle Bounds { get; internal set; }
    public int RowHandle { get; internal set; }
  }
}
