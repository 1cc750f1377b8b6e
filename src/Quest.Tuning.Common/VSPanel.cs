/*
 * Draws a one-pixel rectangle just inside the client edge, with a padding of one so docked
 * children leave the line visible.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A panel with a one-pixel border of BorderColor around a content area of ContentBackColor.
  /// </summary>
  public class VSPanel : Panel
  {
    private Color FBorderColor = SystemColors.ControlDark;
    private Color FContentBackColor = SystemColors.Control;

    public VSPanel()
    {
      SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
      Padding = new Padding(1);
    }

    public Color BorderColor
    {
      get { return FBorderColor; }
      set { FBorderColor = value; Invalidate(); }
    }

    public Color ContentBackColor
    {
      get { return FContentBackColor; }
      // BackColor follows this value, so the content area is painted in it.
      set { FContentBackColor = value; BackColor = value; Invalidate(); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      using (Pen lPen = new Pen(FBorderColor))
        e.Graphics.DrawRectangle(lPen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
    }
  }
}
