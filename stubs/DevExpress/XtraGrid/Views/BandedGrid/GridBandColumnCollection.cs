// Stand-in for DevExpress XtraGrid.Views.BandedGrid's GridBandColumnCollection: the columns of one band.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
  public class GridBandColumnCollection : CollectionBase, IEnumerable<BandedGridColumn>
  {
    public GridBandColumnCollection(GridBand aBand) { Band = aBand; }
    public GridBand Band { get; }
    public BandedGridColumn this[int aIndex] { get { return (BandedGridColumn)List[aIndex]; } }
    public int Add(BandedGridColumn aColumn) { if (List.Contains(aColumn)) return List.IndexOf(aColumn); aColumn.OwnerBand?.Columns.Remove(aColumn); aColumn.OwnerBand = Band; return List.Add(aColumn); }
    public void Remove(BandedGridColumn aColumn) { if (List.Contains(aColumn)) { List.Remove(aColumn); aColumn.OwnerBand = null; } }
    protected override void OnInsertComplete(int aIndex, object aValue) { Band.View?.BandsChanged(); }
    public new IEnumerator<BandedGridColumn> GetEnumerator() { foreach (BandedGridColumn lColumn in List) yield return lColumn; }
  }
}
