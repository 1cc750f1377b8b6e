// Stand-in for DevExpress XtraBars' BarSubItem: a sub-menu.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public class BarSubItem : BarCustomContainerItem
  {
  }
}
