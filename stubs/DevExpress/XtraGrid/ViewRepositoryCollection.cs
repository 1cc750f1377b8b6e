// Stand-in for DevExpress XtraGrid's ViewRepositoryCollection: the views a grid control owns.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
  public class ViewRepositoryCollection : CollectionBase
  {
    private readonly GridControl FOwner;
    public ViewRepositoryCollection(GridControl aOwner) { FOwner = aOwner; }
    public BaseView this[int aIndex] { get { return (BaseView)List[aIndex]; } }
    public int Add(BaseView aView) { if (List.Contains(aView)) return List.IndexOf(aView); var lIndex = List.Add(aView); aView.GridControl = FOwner; return lIndex; }
    public void AddRange(BaseView[] aViews) { foreach (var lView in aViews) Add(lView); }
    public bool Contains(BaseView aView) { return List.Contains(aView); }
  }
}
