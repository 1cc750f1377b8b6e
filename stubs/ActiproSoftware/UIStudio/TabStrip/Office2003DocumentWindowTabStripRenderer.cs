// Stand-in for Actipro UIStudio TabStrip's Office2003DocumentWindowTabStripRenderer: an appearance preset (stored only).
using ActiproSoftware.Drawing;

namespace ActiproSoftware.UIStudio.TabStrip
{
  public class Office2003DocumentWindowTabStripRenderer : TabStripRenderer
  {
    public Office2003DocumentWindowTabStripRenderer(WindowsColorSchemeType aColorScheme)
    {
      ColorScheme = aColorScheme;
    }

    public WindowsColorSchemeType ColorScheme { get; set; }
  }
}
