// Stand-in for DevExpress XtraCharts' Axis: an axis of an XY diagram, with a title.
namespace DevExpress.XtraCharts
{
  public class Axis : AxisBase
  {
    public Axis()
    {
      Title = new AxisTitle();
    }

    public AxisTitle Title { get; private set; }
  }
}
