// Stand-in for the DevExpress XtraCharts drawing: draws titles, a legend, a value axis with grid lines, argument
// labels and side-by-side bars with value labels, raising CustomDrawSeriesPoint and CustomDrawAxisLabel on the way.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
  /// <summary>
  /// Paints a whole chart in one Draw call. Visible titles stack down from the top, and if no
  /// visible series has a point, only EmptyChartText is drawn. Every point passes through
  /// CustomDrawSeriesPoint first, which settles the label texts and each series' legend entry
  /// (taken from its first point) before the legend takes the right edge. The value range spans the
  /// points widened to include 0, and each end is overridden by the visual range, then the whole
  /// range, when set; NiceStep picks a 1, 2, 5 or 10 times power-of-ten step for about five
  /// intervals (a range of 230 gives raw 46, step 50). Y ticks and distinct arguments pass through
  /// CustomDrawAxisLabel, and their sizes shrink the plot; if it ends up under 10 pixels either
  /// way, nothing more is drawn. Each argument's bar group is BarWidth times the number of series,
  /// held between 0.1 and 1 of its slot.
  /// </summary>
  internal sealed class ChartPainter
  {
    private static readonly Color[] CPalette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple };

    public object Sender { get; set; }
    public SeriesCollection Series { get; set; }
    public Diagram Diagram { get; set; }
    public Legend Legend { get; set; }
    public ChartTitleCollection Titles { get; set; }
    public EmptyChartText EmptyChartText { get; set; }
    public Font Font { get; set; }
    public bool SideBySideEqualBarWidth { get; set; }
    public Action<CustomDrawSeriesPointEventArgs> CustomDrawSeriesPoint { get; set; }
    public Action<CustomDrawAxisLabelEventArgs> CustomDrawAxisLabel { get; set; }

    /// <summary>Writes a value with a "{V:N2}"-style pattern ({A} is the argument, {S} the series); else with aPrecision decimals.</summary>
    public static string FormatValue(string aPattern, double aValue, string aArgument, string aSeries, int aPrecision)
    {
      if (string.IsNullOrEmpty(aPattern))
        return aValue.ToString("N" + Math.Max(0, aPrecision), CultureInfo.CurrentCulture);
      return Regex.Replace(aPattern, @"\{([VAS])(?::([^}]*))?\}", m =>
        m.Groups[1].Value == "V" ? aValue.ToString(m.Groups[2].Success ? m.Groups[2].Value : "G", CultureInfo.CurrentCulture)
        : m.Groups[1].Value == "A" ? aArgument : aSeries);
    }

    private static double NiceStep(double aRange)
    {
      double lRaw = aRange / 5;
      double lMagnitude = Math.Pow(10, Math.Floor(Math.Log10(lRaw)));
      double lNorm = lRaw / lMagnitude;
      return (lNorm <= 1 ? 1 : lNorm <= 2 ? 2 : lNorm <= 5 ? 5 : 10) * lMagnitude;
    }

    private AxisLabelItem RaiseAxisLabel(AxisBase aAxis, object aValue, string aText, Font aFont)
    {
      AxisLabelItem lItem = new AxisLabelItem(aAxis, aValue, aText, aFont);
      if (CustomDrawAxisLabel != null)
        CustomDrawAxisLabel(new CustomDrawAxisLabelEventArgs(lItem));
      return lItem;
    }

    private static void DrawText(Graphics aGraphics, string aText, Font aFont, Color aColor, RectangleF aRect, StringAlignment aAlign)
    {
      using (StringFormat lFormat = new StringFormat { Alignment = aAlign, LineAlignment = StringAlignment.Center })
      using (Brush lBrush = new SolidBrush(aColor))
        aGraphics.DrawString(aText ?? string.Empty, aFont, lBrush, aRect, lFormat);
    }

    public void Draw(Graphics aGraphics, RectangleF aBounds)
    {
      Font lFont = Font ?? SystemFonts.DefaultFont;
      aGraphics.FillRectangle(Brushes.White, aBounds);
      float lTop = aBounds.Top + 4;
      if (Titles != null)
        foreach (ChartTitle lTitle in Titles)
        {
          if (lTitle.Visibility == DefaultBoolean.False || string.IsNullOrEmpty(lTitle.Text))
            continue;
          Font lTitleFont = lTitle.Font ?? new Font(lFont.FontFamily, lFont.Size * 1.4f, FontStyle.Bold);
          float lHeight = aGraphics.MeasureString(lTitle.Text, lTitleFont, (int)aBounds.Width).Height;
          DrawText(aGraphics, lTitle.Text, lTitleFont, lTitle.TextColor, new RectangleF(aBounds.Left, lTop, aBounds.Width, lHeight), StringAlignment.Center);
          lTop += lHeight + 2;
        }

      List<Series> lSeries = (Series == null ? Enumerable.Empty<Series>() : Series.Cast<Series>()).Where(s => s.Visible).ToList();
      XYDiagram lDiagram = Diagram as XYDiagram ?? new XYDiagram();
      if (!lSeries.Any(s => s.Points.Count > 0))
      {
        string lEmpty = EmptyChartText != null ? EmptyChartText.Text : null;
        DrawText(aGraphics, lEmpty, EmptyChartText != null && EmptyChartText.Font != null ? EmptyChartText.Font : lFont, Color.Gray,
          RectangleF.FromLTRB(aBounds.Left, lTop, aBounds.Right, aBounds.Bottom), StringAlignment.Center);
        return;
      }

      // Point events first: they decide the legend font/text and the label texts.
      Dictionary<SeriesPoint, string> lLabels = new Dictionary<SeriesPoint, string>();
      Dictionary<Series, CustomDrawSeriesPointEventArgs> lLegend = new Dictionary<Series, CustomDrawSeriesPointEventArgs>();
      foreach (Series lOne in lSeries)
        foreach (SeriesPoint lPoint in lOne.Points)
        {
          string lText = FormatValue(lOne.Label.TextPattern, lPoint.Value, lPoint.Argument, lOne.LegendText, lOne.Label.PointOptions.ValueNumericOptions.Precision);
          CustomDrawSeriesPointEventArgs lArgs = new CustomDrawSeriesPointEventArgs(lOne, lPoint, lText, Legend != null && Legend.Font != null ? Legend.Font : lFont);
          if (CustomDrawSeriesPoint != null)
            CustomDrawSeriesPoint(lArgs);
          lLabels[lPoint] = lArgs.LabelText;
          if (!lLegend.ContainsKey(lOne))
            lLegend[lOne] = lArgs;
        }

      RectangleF lPlot = RectangleF.FromLTRB(aBounds.Left + 8, lTop + 4, aBounds.Right - 8, aBounds.Bottom - 4);
      if (Legend == null || Legend.Visibility != DefaultBoolean.False)
        lPlot = DrawLegend(aGraphics, lSeries, lLegend, lPlot);

      // Value range: fixed bounds from the axis ranges, else from the points (always including 0).
      AxisY lAxisY = lDiagram.AxisY;
      double lMin = Math.Min(0, lSeries.SelectMany(s => s.Points.Cast<SeriesPoint>()).Min(p => p.Value));
      double lMax = Math.Max(0, lSeries.SelectMany(s => s.Points.Cast<SeriesPoint>()).Max(p => p.Value));
      lMin = RangeBase.ToDouble(lAxisY.VisualRange.MinValue) ?? RangeBase.ToDouble(lAxisY.WholeRange.MinValue) ?? lMin;
      lMax = RangeBase.ToDouble(lAxisY.VisualRange.MaxValue) ?? RangeBase.ToDouble(lAxisY.WholeRange.MaxValue) ?? lMax;
      if (lMax <= lMin)
        lMax = lMin + 1;
      double lStep = NiceStep(lMax - lMin);

      List<AxisLabelItem> lYLabels = new List<AxisLabelItem>();
      for (double v = Math.Ceiling(lMin / lStep) * lStep; v <= lMax + lStep / 1000; v += lStep)
        lYLabels.Add(RaiseAxisLabel(lAxisY, v, FormatValue(lAxisY.Label.TextPattern, v, null, null, 0), lAxisY.Label.Font ?? lFont));
      float lLabelWidth = lYLabels.Count == 0 ? 0 : lYLabels.Max(l => aGraphics.MeasureString(l.Text, l.Font).Width);
      float lTitleWidth = 0;
      if (lAxisY.Title.Visibility == DefaultBoolean.True && !string.IsNullOrEmpty(lAxisY.Title.Text))
      {
        Font lTitleFont = lAxisY.Title.Font ?? lFont;
        lTitleWidth = aGraphics.MeasureString(lAxisY.Title.Text, lTitleFont).Height + 4;
        GraphicsState lState = aGraphics.Save();
        aGraphics.TranslateTransform(lPlot.Left, (lPlot.Top + lPlot.Bottom) / 2);
        aGraphics.RotateTransform(-90);
        DrawText(aGraphics, lAxisY.Title.Text, lTitleFont, lAxisY.Title.TextColor, new RectangleF(-lPlot.Height / 2, 0, lPlot.Height, lTitleWidth), StringAlignment.Center);
        aGraphics.Restore(lState);
      }
      List<string> lArguments = lSeries.SelectMany(s => s.Points.Cast<SeriesPoint>()).Select(p => p.Argument ?? string.Empty).Distinct().ToList();
      List<AxisLabelItem> lXLabels = lArguments.Select(a => RaiseAxisLabel(lDiagram.AxisX, a, a, lDiagram.AxisX.Label.Font ?? lFont)).ToList();
      float lXHeight = lXLabels.Max(l => aGraphics.MeasureString(l.Text, l.Font).Height) + 4;
      lPlot = RectangleF.FromLTRB(lPlot.Left + lTitleWidth + lLabelWidth + 4, lPlot.Top + 6, lPlot.Right, lPlot.Bottom - lXHeight);
      if (lPlot.Width < 10 || lPlot.Height < 10)
        return;
      Func<double, float> lY = v => lPlot.Bottom - (float)((Math.Max(lMin, Math.Min(lMax, v)) - lMin) / (lMax - lMin)) * lPlot.Height;

      foreach (AxisLabelItem lLabel in lYLabels)
      {
        float lAt = lY((double)lLabel.AxisValue);
        aGraphics.DrawLine(Pens.Gainsboro, lPlot.Left, lAt, lPlot.Right, lAt);
        DrawText(aGraphics, lLabel.Text, lLabel.Font, lLabel.TextColor, new RectangleF(lPlot.Left - lLabelWidth - 4, lAt - 10, lLabelWidth, 20), StringAlignment.Far);
      }

      float lSlot = lPlot.Width / Math.Max(1, lArguments.Count);
      float lZero = lY(0);
      for (int i = 0; i < lArguments.Count; i++)
      {
        List<Series> lHere = SideBySideEqualBarWidth ? lSeries : lSeries.Where(s => s.Points.Cast<SeriesPoint>().Any(p => (p.Argument ?? string.Empty) == lArguments[i])).ToList();
        BarSeriesView lView = lHere.Select(s => s.View).OfType<BarSeriesView>().FirstOrDefault();
        float lGroup = lSlot * (float)Math.Max(0.1, Math.Min(1, lView != null ? lView.BarWidth * Math.Max(1, lHere.Count) : 0.6));
        float lBarWidth = lGroup / Math.Max(1, lHere.Count);
        float lX = lPlot.Left + i * lSlot + (lSlot - lGroup) / 2;
        // Every visible series is drawn as bars whatever its View type, unlike XtraCharts, which
        // draws line, area and other views in their own shapes.
        for (int j = 0; j < lHere.Count; j++)
        {
          SeriesPoint lPoint = lHere[j].Points.Cast<SeriesPoint>().FirstOrDefault(p => (p.Argument ?? string.Empty) == lArguments[i]);
          if (lPoint == null)
            continue;
          Color lColor = !lPoint.Color.IsEmpty ? lPoint.Color : !lHere[j].View.Color.IsEmpty ? lHere[j].View.Color : CPalette[lSeries.IndexOf(lHere[j]) % CPalette.Length];
          float lValueY = lY(lPoint.Value);
          RectangleF lBar = RectangleF.FromLTRB(lX + j * lBarWidth + 1, Math.Min(lZero, lValueY), lX + (j + 1) * lBarWidth - 1, Math.Max(lZero, lValueY));
          using (Brush lBrush = new SolidBrush(lColor))
            aGraphics.FillRectangle(lBrush, lBar);
          SeriesLabelBase lLabel = lHere[j].Label;
          if (lLabel.Visible != DefaultBoolean.False && (lPoint.Value != 0 || lLabel.ShowForZeroValues))
          {
            Font lLabelFont = lLabel.Font ?? lFont;
            float lHeight = aGraphics.MeasureString(lLabels[lPoint], lLabelFont).Height;
            float lLabelTop = lPoint.Value >= 0 ? lBar.Top - lHeight : lBar.Bottom;
            DrawText(aGraphics, lLabels[lPoint], lLabelFont, lLabel.TextColor, new RectangleF(lBar.Left - lSlot / 2, lLabelTop, lBar.Width + lSlot, lHeight), StringAlignment.Center);
          }
        }
        AxisLabelItem lXLabel = lXLabels[i];
        DrawText(aGraphics, lXLabel.Text, lXLabel.Font, lXLabel.TextColor, new RectangleF(lPlot.Left + i * lSlot, lPlot.Bottom + 2, lSlot, lXHeight), StringAlignment.Center);
      }

      if (lAxisY.Color.A > 0)
        using (Pen lPen = new Pen(lAxisY.Color))
          aGraphics.DrawLine(lPen, lPlot.Left, lPlot.Top, lPlot.Left, lPlot.Bottom);
      if (lDiagram.AxisX.Color.A > 0)
        using (Pen lPen = new Pen(lDiagram.AxisX.Color))
          aGraphics.DrawLine(lPen, lPlot.Left, lZero, lPlot.Right, lZero);
    }

    /// <summary>Draws the legend at the right of aPlot and returns what is left of it.</summary>
    private RectangleF DrawLegend(Graphics aGraphics, List<Series> aSeries, Dictionary<Series, CustomDrawSeriesPointEventArgs> aLegend, RectangleF aPlot)
    {
      List<Series> lShown = aSeries.Where(s => aLegend.ContainsKey(s) && !string.IsNullOrEmpty(aLegend[s].LegendText)).ToList();
      if (lShown.Count == 0)
        return aPlot;
      float lWidth = lShown.Max(s => aGraphics.MeasureString(aLegend[s].LegendText, aLegend[s].LegendFont).Width) + 18;
      float lTop = aPlot.Top;
      foreach (Series lOne in lShown)
      {
        CustomDrawSeriesPointEventArgs lArgs = aLegend[lOne];
        float lHeight = aGraphics.MeasureString(lArgs.LegendText, lArgs.LegendFont).Height;
        Color lColor = !lOne.View.Color.IsEmpty ? lOne.View.Color : CPalette[aSeries.IndexOf(lOne) % CPalette.Length];
        using (Brush lBrush = new SolidBrush(lColor))
          aGraphics.FillRectangle(lBrush, aPlot.Right - lWidth, lTop + lHeight / 2 - 5, 10, 10);
        DrawText(aGraphics, lArgs.LegendText, lArgs.LegendFont, Color.Black, new RectangleF(aPlot.Right - lWidth + 14, lTop, lWidth - 14, lHeight), StringAlignment.Near);
        lTop += lHeight + 2;
      }
      return RectangleF.FromLTRB(aPlot.Left, aPlot.Top, aPlot.Right - lWidth - 6, aPlot.Bottom);
    }
  }
}
