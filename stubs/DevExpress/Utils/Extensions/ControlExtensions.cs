// Stand-in for DevExpress Utils.Extensions: the namespace is only imported by src/, so it holds one helper.
using System.Windows.Forms;

namespace DevExpress.Utils.Extensions
{
  public static class ControlExtensions
  {
    public static bool IsVisibleAndEnabled(this Control aControl) { return aControl != null && aControl.Visible && aControl.Enabled; }
  }
}
