using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's table layout panel, double-buffered so resizing does not flicker.
  /// </summary>
  public class BaseTableLayoutPanel : TableLayoutPanel
  {
    public BaseTableLayoutPanel()
    {
      DoubleBuffered = true;
    }
  }
}
