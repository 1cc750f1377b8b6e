// Stand-in for DevExpress XtraBars' BarCustomContainerItem: an item holding linked sub-items.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public class BarCustomContainerItem : BarItem
  {
    public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    public event EventHandler Popup;
    internal void RaisePopup() { Popup?.Invoke(this, EventArgs.Empty); }
  }
}
