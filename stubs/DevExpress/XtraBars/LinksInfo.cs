// Stand-in for DevExpress XtraBars' LinksInfo: the links of a menu or sub-menu.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public class LinksInfo : CollectionBase
  {
    public LinkPersistInfo this[int aIndex] { get { return (LinkPersistInfo)List[aIndex]; } }
    public int Add(LinkPersistInfo aLink) { return List.Add(aLink); }
    public void AddRange(LinkPersistInfo[] aLinks) { foreach (var lLink in aLinks) List.Add(lLink); }
  }
}
