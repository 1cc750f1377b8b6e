// Stand-in for DevExpress XtraCharts' WholeRange: the full extent of an axis.
namespace DevExpress.XtraCharts
{
  public class WholeRange : RangeBase
  {
  }
}
