// Stand-in for DevExpress XtraCharts' AxisBase: an axis with its line colour, label pattern and ranges.
using System.Drawing;

namespace DevExpress.XtraCharts
{
  public class AxisBase
  {
    private Range FRange;

    public AxisBase()
    {
      Color = Color.Black;
      Label = new AxisLabel();
      VisualRange = new VisualRange();
      WholeRange = new WholeRange();
    }

    /// <summary>Colour of the axis line; Transparent hides it.</summary>
    public Color Color { get; set; }
    public string VisibleInPanesSerializable { get; set; }
    public AxisLabel Label { get; private set; }
    public VisualRange VisualRange { get; private set; }
    public WholeRange WholeRange { get; private set; }

    public Range Range
    {
      get { return FRange ?? (FRange = new Range(this)); }
    }
  }
}
