using System.ComponentModel;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's flow layout panel, double-buffered so resizing does not flicker.
  /// </summary>
  public class VSFlowLayoutPanel : FlowLayoutPanel
  {
    public VSFlowLayoutPanel()
    {
      DoubleBuffered = true;
    }

    public VSFlowLayoutPanel(IContainer c)
      : this()
    {
      if (c != null)
        c.Add(this);
    }
  }
}
