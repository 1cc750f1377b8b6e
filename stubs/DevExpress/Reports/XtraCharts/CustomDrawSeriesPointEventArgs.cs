// Stand-in for DevExpress XtraCharts' CustomDrawSeriesPoint event data: a point about to be drawn, whose legend
// font/text and label text a handler may change.
using System;
using System.Drawing;

namespace DevExpress.XtraCharts
{
  public delegate void CustomDrawSeriesPointEventHandler(object sender, CustomDrawSeriesPointEventArgs e);

  public class CustomDrawSeriesPointEventArgs : EventArgs
  {
    internal CustomDrawSeriesPointEventArgs(Series aSeries, SeriesPoint aPoint, string aLabelText, Font aLegendFont)
    {
      Series = aSeries;
      SeriesPoint = aPoint;
      LabelText = aLabelText;
      LegendText = aSeries.LegendText;
      LegendFont = aLegendFont;
    }

    public Series Series { get; private set; }
    public SeriesPoint SeriesPoint { get; private set; }
    public string LabelText { get; set; }
    public string LegendText { get; set; }
    public Font LegendFont { get; set; }
  }
}
