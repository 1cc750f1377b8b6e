// Stand-in for Actipro UIStudio TabStrip's VisualStudio2005ToolWindowTabStripRenderer: an appearance preset (stored only).
namespace ActiproSoftware.UIStudio.TabStrip
{
  public class VisualStudio2005ToolWindowTabStripRenderer : TabStripRenderer
  {
  }
}
