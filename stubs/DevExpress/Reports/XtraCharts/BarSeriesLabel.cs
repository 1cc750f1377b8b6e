// Stand-in for DevExpress XtraCharts' BarSeriesLabel: the value label of a bar.
namespace DevExpress.XtraCharts
{
  public class BarSeriesLabel : SeriesLabelBase
  {
  }
}
