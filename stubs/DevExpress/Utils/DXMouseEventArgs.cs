// Stand-in for DevExpress Utils' DXMouseEventArgs: mouse event args a handler can mark as handled to stop the control's own processing.
using System.Windows.Forms;

namespace DevExpress.Utils
{
  public class DXMouseEventArgs : MouseEventArgs
  {
    public DXMouseEventArgs(MouseButtons aButtons, int aClicks, int aX, int aY, int aDelta) : base(aButtons, aClicks, aX, aY, aDelta) { }
    public bool Handled { get; set; }

    public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
    {
      return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
    }
  }
}
