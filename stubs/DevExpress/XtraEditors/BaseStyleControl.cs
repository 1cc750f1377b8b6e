// Stand-in for DevExpress XtraEditors' BaseStyleControl: a BaseControl with an Appearance.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  /// <summary>
  /// Any Appearance change copies its colours and font onto the control, then repaints it.
  /// </summary>
  public class BaseStyleControl : BaseControl
  {
    public BaseStyleControl() { Appearance.Changed += (s, e) => { ApplyAppearance(this, Appearance); Invalidate(); }; }
    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
  }
}
