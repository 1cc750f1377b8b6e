// Stand-in for DevExpress XtraCharts' SideBySideBarSeriesLabel: the value label of a side-by-side bar.
namespace DevExpress.XtraCharts
{
  public class SideBySideBarSeriesLabel : BarSeriesLabel
  {
  }
}
