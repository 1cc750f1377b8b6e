// Stand-in for DevExpress XtraBars' BarButtonItem: a plain menu command.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public class BarButtonItem : BarBaseButtonItem
  {
    public BarButtonItem() { }
    public BarButtonItem(BarManager aManager, string aCaption) { Manager = aManager; Caption = aCaption; aManager?.Items.Add(this); }
  }
}
