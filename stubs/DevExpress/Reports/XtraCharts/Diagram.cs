// Stand-in for DevExpress XtraCharts' Diagram: the plotting area of a chart.
namespace DevExpress.XtraCharts
{
  public abstract class Diagram
  {
  }
}
