// Stand-in for DevExpress XtraEditors' BaseButton: a WinForms Button (so IButtonControl) with Appearance and tool tips.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public class BaseButton : Button
  {
    private string FToolTip = "";
    private SuperToolTip FSuperTip;

    public BaseButton() { Appearance.Changed += (s, e) => BaseControl.ApplyAppearance(this, Appearance); }

    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    public bool ShowToolTips { get; set; } = true;
    public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
    public string ToolTip { get { return FToolTip; } set { FToolTip = value ?? ""; BaseControl.UpdateToolTip(this, FToolTip, FSuperTip); } }
    public SuperToolTip SuperTip { get { return FSuperTip; } set { FSuperTip = value; BaseControl.UpdateToolTip(this, FToolTip, FSuperTip); } }
  }
}
