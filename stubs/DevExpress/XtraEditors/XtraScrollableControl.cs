// Stand-in for DevExpress XtraEditors' XtraScrollableControl: a scrolling WinForms panel with Appearance.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public class XtraScrollableControl : ScrollableControl
  {
    public XtraScrollableControl() { AutoScroll = true; }
    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
  }
}
