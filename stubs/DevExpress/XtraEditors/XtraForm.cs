// Stand-in for DevExpress XtraEditors' XtraForm and XtraUserControl: a WinForms Form/UserControl with Appearance and LookAndFeel.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public class XtraForm : Form
  {
    public XtraForm() { Appearance.Changed += (s, e) => BaseControl.ApplyAppearance(this, Appearance); }
    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
  }
}
