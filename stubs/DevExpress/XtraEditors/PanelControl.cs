// Stand-in for DevExpress XtraEditors' PanelControl: a WinForms Panel with DevExpress border styles and Appearance.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
  public class PanelControl : Panel, ISupportInitialize
  {
    private BorderStyles FBorderStyle;

    public PanelControl()
    {
      SetStyle(ControlStyles.ResizeRedraw, true);
      Appearance.Changed += (s, e) => { BaseControl.ApplyAppearance(this, Appearance); Invalidate(); };
      UpdateBorder();
    }

    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    public new BorderStyles BorderStyle { get { return FBorderStyle; } set { FBorderStyle = value; UpdateBorder(); } }
    public string ToolTip { get; set; }

    protected virtual void UpdateBorder()
    {
      base.BorderStyle = FBorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
    }

    public void BeginInit() { }
    public void EndInit() { }
  }
}
