// Stand-in for DevExpress XtraBars' BarBaseButtonItem: a button item with a down state.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public class BarBaseButtonItem : BarItem
  {
    private bool FDown;
    public event ItemClickEventHandler DownChanged;
    public bool Down
    {
      get { return FDown; }
      set { if (FDown == value) return; FDown = value; DownChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
    }
  }
}
