// Stand-in for DevExpress XtraBars' item enums and the ItemClick event args and delegate.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

  public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }

  public class ItemClickEventArgs : EventArgs
  {
    public ItemClickEventArgs(BarItem aItem, BarItemLink aLink) { Item = aItem; Link = aLink; }
    public BarItem Item { get; }
    public BarItemLink Link { get; }
  }

  public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
