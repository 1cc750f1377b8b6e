// Stand-in for Actipro UIStudio TabStrip's TabStripRenderer: tab appearance settings (stored only).
using ActiproSoftware.Drawing;

namespace ActiproSoftware.UIStudio.TabStrip
{
  public class TabStripRenderer
  {
    public BackgroundFill TabStripButtonHotBackgroundFill { get; set; }
    public BackgroundFill TabStripButtonHotPressedBackgroundFill { get; set; }
  }
}
