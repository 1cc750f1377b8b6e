// Stand-in for DevExpress XtraCharts' SideBySideBarSeriesView: bars of several series placed next to each other.
namespace DevExpress.XtraCharts
{
  public class SideBySideBarSeriesView : BarSeriesView
  {
  }
}
