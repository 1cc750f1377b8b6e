// Stand-in for DevExpress XtraGrid.Views.BandedGrid.ViewInfo: the namespace is only imported by src/; it holds the banded hit info.
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
  public class BandedGridHitInfo : GridHitInfo
  {
    public new GridBand Band { get { return base.Band as GridBand; } }
  }
}
