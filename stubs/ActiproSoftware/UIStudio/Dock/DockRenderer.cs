// Stand-in for Actipro UIStudio Dock's DockRenderer: dock appearance settings; the title bar font is used.
using System.Drawing;

namespace ActiproSoftware.UIStudio.Dock
{
  public class DockRenderer
  {
    public Font DockContainerTitleBarFont { get; set; }
  }
}
