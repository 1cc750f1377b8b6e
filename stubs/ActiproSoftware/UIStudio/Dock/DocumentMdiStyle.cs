// Stand-in for Actipro UIStudio Dock's DocumentMdiStyle: how documents share the host (stored only).
namespace ActiproSoftware.UIStudio.Dock
{
  public enum DocumentMdiStyle
  {
    None = 0,
    Standard = 1,
    TabbedMdi = 2,
    ToolWindowInner = 3,
    VSNet2005AllTabsUsePinInsteadOfMaximize = 4
  }
}
