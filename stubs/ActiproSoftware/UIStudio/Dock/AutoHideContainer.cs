// Stand-in for Actipro UIStudio Dock's AutoHideContainer: holds auto-hidden tool windows; hidden while it holds none.
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
  public class AutoHideContainer : Panel
  {
    public AutoHideContainer()
    {
      Visible = false;
    }

    public DockManager DockManager { get; set; }
    public AutoHideTabStripPanel AutoHideTabStripPanel { get; set; }

    protected override void OnControlAdded(ControlEventArgs e)
    {
      base.OnControlAdded(e);
      Visible = true;
    }

    protected override void OnControlRemoved(ControlEventArgs e)
    {
      base.OnControlRemoved(e);
      Visible = Controls.Count > 0;
    }
  }
}
