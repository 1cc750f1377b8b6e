// Stand-in for DevExpress XtraBars' BarDockControl: an empty docked strip where tool bars would go; it takes no space.
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
  /// <summary>An empty docked strip where tool bars would go; it takes no space.</summary>
  public class BarDockControl : Control
  {
    public BarDockControl() { Size = System.Drawing.Size.Empty; }
    public BarManager Manager { get; set; }
    public BarDockStyle DockStyle { get; set; }

    /// <summary>With no tool bars the strip is zero thick along its docked edge.</summary>
    protected override void SetBoundsCore(int aX, int aY, int aWidth, int aHeight, BoundsSpecified aSpecified)
    {
      if (Dock == System.Windows.Forms.DockStyle.Top || Dock == System.Windows.Forms.DockStyle.Bottom) aHeight = 0;
      else if (Dock == System.Windows.Forms.DockStyle.Left || Dock == System.Windows.Forms.DockStyle.Right) aWidth = 0;
      base.SetBoundsCore(aX, aY, aWidth, aHeight, aSpecified);
    }

    protected override void OnDockChanged(System.EventArgs e) { base.OnDockChanged(e); SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Size); }
  }
}
