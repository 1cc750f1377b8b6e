// Stand-in for DevExpress XtraBars' LinkPersistInfo: the designer's record of a link to a bar item.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public class LinkPersistInfo
  {
    public LinkPersistInfo(BarItem aItem) : this(aItem, false) { }
    public LinkPersistInfo(BarItem aItem, bool aBeginGroup) { Item = aItem; BeginGroup = aBeginGroup; }
    public BarItem Item { get; }
    public bool BeginGroup { get; set; }
  }
}
