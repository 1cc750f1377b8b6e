/*
 * Paints a single horizontal line in ForeColor at half the client height, redrawing on resize so
 * the line stays centred.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A separator: one line of ForeColor across the middle of the control.
  /// </summary>
  public class SimpleLine : Control
  {
    private LineStyle FStyle = LineStyle.Horizontal;

    public SimpleLine()
    {
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
      ForeColor = Color.FromArgb(119, 168, 228);
      TabStop = false;
    }

    public LineStyle Style
    {
      get { return FStyle; }
      set { FStyle = value; Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      // Integer halving, e.g. a height of 5 gives y = 2.
      int lY = ClientSize.Height / 2;
      using (Pen lPen = new Pen(ForeColor))
        e.Graphics.DrawLine(lPen, 0, lY, ClientSize.Width, lY);
    }
  }
}
