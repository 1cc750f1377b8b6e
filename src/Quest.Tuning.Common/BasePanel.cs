using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's plain panel, double-buffered so its children repaint without flicker.
  /// </summary>
  public class BasePanel : Panel
  {
    public BasePanel()
    {
      DoubleBuffered = true;
    }
  }
}
