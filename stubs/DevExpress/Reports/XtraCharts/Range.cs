// Stand-in for DevExpress XtraCharts' (older) axis Range: setting its bounds sets both the visual and whole range.
namespace DevExpress.XtraCharts
{
  public class Range : RangeBase
  {
    private readonly AxisBase FAxis;

    internal Range(AxisBase aAxis)
    {
      FAxis = aAxis;
    }

    public void SetMinMaxValues(object aMin, object aMax)
    {
      MinValue = FAxis.VisualRange.MinValue = FAxis.WholeRange.MinValue = aMin;
      MaxValue = FAxis.VisualRange.MaxValue = FAxis.WholeRange.MaxValue = aMax;
    }
  }
}
