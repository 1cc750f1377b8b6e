// Stand-in for DevExpress XtraBars' BarItemLink: one shown link to a bar item.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public class BarItemLink
  {
    public BarItemLink(BarItem aItem) { Item = aItem; }
    public BarItem Item { get; }
    public bool BeginGroup { get; set; }
  }
}
