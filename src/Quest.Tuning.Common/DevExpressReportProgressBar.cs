/*
 * Draws a report progress bar: the base control first, then a ForeColor fill proportional to
 * Position over MaxValue inside the padding, then one border line for each side selected in
 * ProgressBorder.
 */
using System;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A report bar filled to Position of MaxValue in ForeColor, framed on the ProgressBorder sides in
  /// ProgressBorderColor.
  /// </summary>
  public class DevExpressReportProgressBar : XRControl
  {
    public DevExpressReportProgressBar()
    {
      MaxValue = 100;
      ProgressBorder = BorderSide.All;
      ProgressBorderColor = Color.Black;
    }

    public float MaxValue { get; set; }
    public float Position { get; set; }
    public BorderSide ProgressBorder { get; set; }
    public Color ProgressBorderColor { get; set; }

    protected override void Draw(Graphics aGraphics, RectangleF aBounds)
    {
      base.Draw(aGraphics, aBounds);
      // The minus one keeps the right and bottom lines inside the bounds.
      RectangleF lBar = new RectangleF(aBounds.Left + Padding.Left, aBounds.Top + Padding.Top,
        aBounds.Width - Padding.Left - Padding.Right - 1, aBounds.Height - Padding.Top - Padding.Bottom - 1);
      // Clamped to 0..1: MaxValue 0 or less draws no fill, 30 of 120 fills a quarter, and 150 of
      // 100 fills it all.
      float lShare = MaxValue <= 0 ? 0 : Math.Max(0, Math.Min(1, Position / MaxValue));
      using (Brush lBrush = new SolidBrush(ForeColor))
        aGraphics.FillRectangle(lBrush, lBar.Left, lBar.Top, lBar.Width * lShare, lBar.Height);
      using (Pen lPen = new Pen(ProgressBorderColor))
      {
        // Each side is a separate flag test, so any mix of sides can be framed.
        if ((ProgressBorder & BorderSide.Left) != 0) aGraphics.DrawLine(lPen, lBar.Left, lBar.Top, lBar.Left, lBar.Bottom);
        if ((ProgressBorder & BorderSide.Top) != 0) aGraphics.DrawLine(lPen, lBar.Left, lBar.Top, lBar.Right, lBar.Top);
        if ((ProgressBorder & BorderSide.Right) != 0) aGraphics.DrawLine(lPen, lBar.Right, lBar.Top, lBar.Right, lBar.Bottom);
        if ((ProgressBorder & BorderSide.Bottom) != 0) aGraphics.DrawLine(lPen, lBar.Left, lBar.Bottom, lBar.Right, lBar.Bottom);
      }
    }
  }
}
