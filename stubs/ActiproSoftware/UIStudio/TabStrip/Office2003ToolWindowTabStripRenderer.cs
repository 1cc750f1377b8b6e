// Stand-in for Actipro UIStudio TabStrip's Office2003ToolWindowTabStripRenderer: an appearance preset (stored only).
using ActiproSoftware.Drawing;

namespace ActiproSoftware.UIStudio.TabStrip
{
  public class Office2003ToolWindowTabStripRenderer : TabStripRenderer
  {
    public Office2003ToolWindowTabStripRenderer(WindowsColorSchemeType aColorScheme)
    {
      ColorScheme = aColorScheme;
    }

    public WindowsColorSchemeType ColorScheme { get; set; }
  }
}
