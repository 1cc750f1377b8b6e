// Stand-in for DevExpress XtraCharts' PointOptions: how a point's value is formatted in its label.
namespace DevExpress.XtraCharts
{
  public class PointOptions
  {
    public PointOptions()
    {
      ValueNumericOptions = new NumericOptions();
    }

    public NumericOptions ValueNumericOptions { get; private set; }
  }
}
