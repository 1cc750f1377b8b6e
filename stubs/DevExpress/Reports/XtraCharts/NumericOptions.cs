// Stand-in for DevExpress XtraCharts' NumericOptions: the decimals a value label shows when it has no text pattern.
namespace DevExpress.XtraCharts
{
  public class NumericOptions
  {
    public NumericOptions()
    {
      Precision = 2;
    }

    public int Precision { get; set; }
  }
}
