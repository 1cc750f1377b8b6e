// Stand-in for DevExpress XtraGrid.Views.BandedGrid's BandedGridColumn and its collection: a column that belongs to a band.
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
  public class BandedGridColumn : GridColumn
  {
    public GridBand OwnerBand { get; internal set; }
    public int RowIndex { get; set; }
    public int ColVIndex { get { return VisibleIndex; } }
  }
}
