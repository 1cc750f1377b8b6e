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

    /// <summary>
    /// Mono gives a shown panel another border by making its window anew, and leaves the old windows of the children
    /// it holds on the screen (the schedule link set back to a shorter text showed the old text's tail): the children
    /// are taken out while the border changes.
    /// </summary>
    protected virtual void UpdateBorder()
    {
      System.Windows.Forms.BorderStyle lBorder = FBorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
      if (lBorder == base.BorderStyle)
        return;
      Control[] lChildren = new Control[Controls.Count];
      Controls.CopyTo(lChildren, 0);
      Controls.Clear();
      base.BorderStyle = lBorder;
      Controls.AddRange(lChildren);
    }

    public void BeginInit() { }
    public void EndInit() { }
  }
}
