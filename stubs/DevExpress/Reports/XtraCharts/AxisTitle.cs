// Stand-in for DevExpress XtraCharts' AxisTitle: an axis caption, drawn only when Visibility is True.
namespace DevExpress.XtraCharts
{
  public class AxisTitle : Title
  {
  }
}
