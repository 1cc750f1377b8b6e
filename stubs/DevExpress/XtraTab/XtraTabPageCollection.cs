// Stand-in for DevExpress XtraTab's XtraTabPageCollection: the pages of an XtraTabControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
  public class XtraTabPageCollection : CollectionBase
  {
    private readonly XtraTabControl FOwner;
    public XtraTabPageCollection(XtraTabControl aOwner) { FOwner = aOwner; }

    public XtraTabPage this[int aIndex] { get { return (XtraTabPage)List[aIndex]; } }
    public int Add(XtraTabPage aPage) { return List.Add(aPage); }
    public XtraTabPage Add(string aText) { var lPage = new XtraTabPage { Text = aText }; Add(lPage); return lPage; }
    public void AddRange(XtraTabPage[] aPages) { foreach (var lPage in aPages) Add(lPage); }
    public void Remove(XtraTabPage aPage) { List.Remove(aPage); }
    public bool Contains(XtraTabPage aPage) { return List.Contains(aPage); }
    public int IndexOf(XtraTabPage aPage) { return List.IndexOf(aPage); }
    protected override void OnInsertComplete(int aIndex, object aValue) { FOwner.PageAdded((XtraTabPage)aValue); }
    protected override void OnRemoveComplete(int aIndex, object aValue) { FOwner.PageRemoved((XtraTabPage)aValue); }

    protected override void OnClear()
    {
      foreach (XtraTabPage lPage in new ArrayList(InnerList)) FOwner.Controls.Remove(lPage);
    }

    protected override void OnClearComplete() { FOwner.SelectedTabPage = null; }
  }
}
