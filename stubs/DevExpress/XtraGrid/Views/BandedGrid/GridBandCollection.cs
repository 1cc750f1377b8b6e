// Stand-in for DevExpress XtraGrid.Views.BandedGrid's GridBandCollection: the bands of a banded view.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
  public class GridBandCollection : CollectionBase, IEnumerable<GridBand>
  {
    private readonly BandedGridView FView;
    public GridBandCollection(BandedGridView aView) { FView = aView; }
    public GridBand this[int aIndex] { get { return (GridBand)List[aIndex]; } }
    public int Add(GridBand aBand) { return List.Add(aBand); }
    public GridBand AddBand(string aCaption) { var lBand = new GridBand { Caption = aCaption }; Add(lBand); return lBand; }
    public void AddRange(GridBand[] aBands) { foreach (var lBand in aBands) List.Add(lBand); }
    protected override void OnInsertComplete(int aIndex, object aValue) { ((GridBand)aValue).View = FView; FView.BandsChanged(); }
    protected override void OnRemoveComplete(int aIndex, object aValue) { ((GridBand)aValue).View = null; FView.BandsChanged(); }
    public new IEnumerator<GridBand> GetEnumerator() { foreach (GridBand lBand in List) yield return lBand; }
  }
}
