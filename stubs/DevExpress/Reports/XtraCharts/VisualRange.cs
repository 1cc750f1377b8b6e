// Stand-in for DevExpress XtraCharts' VisualRange: the part of an axis shown.
namespace DevExpress.XtraCharts
{
  public class VisualRange : RangeBase
  {
  }
}
