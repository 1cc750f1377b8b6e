// Stand-in for DevExpress XtraBars' BarItem: a menu command that raises ItemClick.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraBars
{
  public class BarItem : Component
  {
    private string FCaption = "";

    public event ItemClickEventHandler ItemClick;

    public int Id { get; set; }
    public string Name { get; set; }
    public BarManager Manager { get; set; }
    public bool Enabled { get; set; } = true;
    public BarItemVisibility Visibility { get; set; } = BarItemVisibility.Always;
    public int ImageIndex { get; set; } = -1;
    public Image Glyph { get; set; }
    public object Tag { get; set; }
    public string Hint { get; set; }
    public BarItemPaintStyle PaintStyle { get; set; }
    public string Caption { get { return FCaption; } set { FCaption = value ?? ""; } }
    public System.Windows.Forms.Keys ItemShortcut { get; set; }

    /// <summary>Whether the item is shown at run time.</summary>
    public bool IsVisible { get { return Visibility == BarItemVisibility.Always || Visibility == BarItemVisibility.OnlyInRuntime; } }

    public void PerformClick() { PerformClick(null); }

    public virtual void PerformClick(BarItemLink aLink)
    {
      if (Enabled) OnClick(aLink);
    }

    protected virtual void OnClick(BarItemLink aLink) { ItemClick?.Invoke(this, new ItemClickEventArgs(this, aLink)); }
  }
}
