// Stand-in for DevExpress XtraGrid.Views.BandedGrid's BandedGridOptionsCustomization: customization options of a banded view.
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
  public class BandedGridOptionsCustomization : Grid.GridOptionsCustomization
  {
    public bool AllowBandMoving { get; set; } = true;
    public bool AllowBandResizing { get; set; } = true;
    public bool AllowChangeBandParent { get; set; }
    public bool AllowChangeColumnParent { get; set; }
  }
}
