// Stand-in for Actipro UIStudio Dock's ToolWindow: a titled panel placed in a ToolWindowContainer.
namespace ActiproSoftware.UIStudio.Dock
{
  public class ToolWindow : DockableWindow
  {
    /// <summary>Shows this window in front of the others sharing its container.</summary>
    public void Activate()
    {
      ToolWindowContainer lContainer = Parent as ToolWindowContainer;
      if (lContainer != null)
        lContainer.SelectedToolWindow = this;
    }
  }
}
