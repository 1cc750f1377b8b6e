// Stand-in for Actipro UIStudio Dock's VisualStudio2005DockRenderer: an appearance preset (fills stored only).
using ActiproSoftware.Drawing;

namespace ActiproSoftware.UIStudio.Dock
{
  public class VisualStudio2005DockRenderer : DockRenderer
  {
    public BackgroundFill DockContainerTitleBarButtonHotBackgroundFill { get; set; }
    public BackgroundFill DockContainerTitleBarButtonHotPressedBackgroundFill { get; set; }
  }
}
