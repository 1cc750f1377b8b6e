// Stand-in for DevExpress XtraEditors' XtraUserControl: a WinForms UserControl with Appearance and LookAndFeel.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public class XtraUserControl : UserControl
  {
    public XtraUserControl() { Appearance.Changed += (s, e) => BaseControl.ApplyAppearance(this, Appearance); }
    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
  }
}
