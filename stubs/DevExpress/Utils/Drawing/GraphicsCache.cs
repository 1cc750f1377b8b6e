// Stand-in for DevExpress Utils.Drawing's GraphicsCache: wraps the Graphics a custom-draw handler paints on.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
  public class GraphicsCache
  {
    public GraphicsCache(Graphics aGraphics) { Graphics = aGraphics; }
    public Graphics Graphics { get; }
    public Brush GetSolidBrush(Color aColor) { return new SolidBrush(aColor); }
    public void FillRectangle(Brush aBrush, Rectangle aRect) { Graphics.FillRectangle(aBrush, aRect); }
    public void DrawString(string aText, Font aFont, Brush aBrush, Rectangle aRect, StringFormat aFormat) { Graphics.DrawString(aText, aFont, aBrush, aRect, aFormat); }
  }
}
