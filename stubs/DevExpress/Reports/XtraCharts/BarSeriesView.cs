// Stand-in for DevExpress XtraCharts' BarSeriesView: bars with a width (share of an argument's slot) and fill style.
namespace DevExpress.XtraCharts
{
  public class BarSeriesView : SeriesViewBase
  {
    public BarSeriesView()
    {
      BarWidth = 0.6;
      FillStyle = new RectangleFillStyle();
    }

    public double BarWidth { get; set; }
    public RectangleFillStyle FillStyle { get; private set; }
  }
}
