// Stand-in for DevExpress XtraCharts' AxisY: the value (vertical) axis.
namespace DevExpress.XtraCharts
{
  public class AxisY : Axis
  {
  }
}
