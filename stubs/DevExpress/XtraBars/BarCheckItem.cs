// Stand-in for DevExpress XtraBars' BarCheckItem: a menu command with a check mark.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public class BarCheckItem : BarBaseButtonItem
  {
    public event ItemClickEventHandler CheckedChanged;
    public bool Checked { get { return Down; } set { Down = value; } }

    protected override void OnClick(BarItemLink aLink)
    {
      Checked = !Checked;
      CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, aLink));
      base.OnClick(aLink);
    }
  }
}
