// Stand-in for DevExpress XtraCharts' ChartTitle: a caption above the chart, drawn unless Visibility is False.
namespace DevExpress.XtraCharts
{
  public class ChartTitle : Title
  {
  }
}
