// Stand-in for DevExpress XtraCharts' EmptyChartText: the text a chart without points shows.
using System.Drawing;

namespace DevExpress.XtraCharts
{
  public class EmptyChartText
  {
    public string Text { get; set; }
    public Font Font { get; set; }
  }
}
