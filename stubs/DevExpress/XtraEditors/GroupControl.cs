// Stand-in for DevExpress XtraEditors' GroupControl: a panel that draws its Text as a caption bar above its children.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public class GroupControl : PanelControl
  {
    public GroupControl() { AppearanceCaption.Changed += (s, e) => { PerformLayout(); Invalidate(); }; }

    public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
    public bool ShowCaption { get; set; } = true;

    protected int CaptionHeight { get { return ShowCaption ? AppearanceCaption.GetFont(Font).Height + 6 : 0; } }

    public override Rectangle DisplayRectangle
    {
      get
      {
        var lRect = base.DisplayRectangle;
        var lCaption = CaptionHeight;
        return new Rectangle(lRect.X, lRect.Y + lCaption, lRect.Width, System.Math.Max(0, lRect.Height - lCaption));
      }
    }

    protected override void OnTextChanged(System.EventArgs e) { base.OnTextChanged(e); Invalidate(); }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (!ShowCaption) return;
      var lBounds = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
      using (var lBrush = new SolidBrush(AppearanceCaption.GetBackColor(SystemColors.ControlLight))) e.Graphics.FillRectangle(lBrush, lBounds);
      lBounds.Inflate(-4, 0);
      AppearanceCaption.DrawString(e.Graphics, Text, lBounds, Font, ForeColor);
    }
  }
}
