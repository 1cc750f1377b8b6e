// Stand-in for DevExpress XtraCharts' FillStyleBase: how an area is filled (stored; bars are drawn solid).
namespace DevExpress.XtraCharts
{
  public class FillStyleBase
  {
    public FillMode FillMode { get; set; } = FillMode.Solid;
  }
}
