// Stand-in for DevExpress XtraBars' BarItems: the items a BarManager owns.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public class BarItems : CollectionBase
  {
    public BarItem this[int aIndex] { get { return (BarItem)List[aIndex]; } }
    public int Add(BarItem aItem) { return List.Contains(aItem) ? List.IndexOf(aItem) : List.Add(aItem); }
    public void AddRange(BarItem[] aItems) { foreach (var lItem in aItems) Add(lItem); }
    public bool Contains(BarItem aItem) { return List.Contains(aItem); }
  }
}
