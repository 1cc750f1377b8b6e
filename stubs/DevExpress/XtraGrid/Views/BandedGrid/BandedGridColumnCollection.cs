// Stand-in for DevExpress XtraGrid.Views.BandedGrid's BandedGridColumnCollection: the columns of a banded view.
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
  public class BandedGridColumnCollection : GridColumnCollection
  {
    public BandedGridColumnCollection(ColumnView aView) : base(aView) { }
    public new BandedGridColumn this[int aIndex] { get { return (BandedGridColumn)base[aIndex]; } }
    public void AddRange(BandedGridColumn[] aColumns) { foreach (var lColumn in aColumns) Add(lColumn); }
  }
}
