// Stand-in for Actipro UIStudio Dock's AutoHideTabStripPanel: the edge strip for auto-hidden windows; none are auto-hidden here, so it stays hidden.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
  public class AutoHideTabStripPanel : Panel
  {
    public AutoHideTabStripPanel()
    {
      Visible = false;
    }

    public DockManager DockManager { get; set; }
  }
}
