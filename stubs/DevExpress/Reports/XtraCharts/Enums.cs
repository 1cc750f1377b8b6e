// Stand-in for DevExpress XtraCharts' FillMode: how a bar is filled (bars are drawn solid).
namespace DevExpress.XtraCharts
{
  public enum FillMode
  {
    Empty,
    Solid,
    Gradient,
    Hatch
  }
}
