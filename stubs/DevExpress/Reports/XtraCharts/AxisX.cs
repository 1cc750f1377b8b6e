// Stand-in for DevExpress XtraCharts' AxisX: the argument (horizontal) axis.
namespace DevExpress.XtraCharts
{
  public class AxisX : Axis
  {
  }
}
