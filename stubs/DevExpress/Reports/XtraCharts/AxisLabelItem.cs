// Stand-in for DevExpress XtraCharts' AxisLabelItem: one axis label about to be drawn; handlers may change it.
using System.Drawing;

namespace DevExpress.XtraCharts
{
  public class AxisLabelItem
  {
    internal AxisLabelItem(AxisBase aAxis, object aAxisValue, string aText, Font aFont)
    {
      Axis = aAxis;
      AxisValue = aAxisValue;
      Text = aText;
      Font = aFont;
      TextColor = Color.Black;
    }

    public AxisBase Axis { get; private set; }
    public object AxisValue { get; private set; }
    public string Text { get; set; }
    public Font Font { get; set; }
    public Color TextColor { get; set; }
  }
}
