// Stand-in for DevExpress XtraCharts' RectangleFillStyle: the fill of a bar.
namespace DevExpress.XtraCharts
{
  public class RectangleFillStyle : FillStyleBase
  {
  }
}
