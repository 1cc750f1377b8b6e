// Stand-in for DevExpress XtraBars' BarManager and BarDockControl: the holder of bar items (no tool bars are shown).
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
  public class BarManager : Component, ISupportInitialize
  {
    public BarManager() { DockControls = new BarDockControls(this); }
    public BarManager(IContainer aContainer) : this() { aContainer?.Add(this); }

    public BarDockControls DockControls { get; }
    public BarItems Items { get; } = new BarItems();
    /// <summary>
    /// Setting Form only stores the control here, while the DevExpress BarManager places its dock
    /// controls and bars on that form.
    /// </summary>
    public Control Form { get; set; }
    public int MaxItemId { get; set; }
    public object Images { get; set; }
    public bool AllowCustomization { get; set; }
    public bool AllowQuickCustomization { get; set; }
    public event ItemClickEventHandler ItemClick;

    internal void RaiseItemClick(BarItem aItem, BarItemLink aLink) { ItemClick?.Invoke(this, new ItemClickEventArgs(aItem, aLink)); }

    public void BeginInit() { }
    public void EndInit() { }
  }

  public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
}
