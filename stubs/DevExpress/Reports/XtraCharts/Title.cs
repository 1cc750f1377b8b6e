// Stand-in for DevExpress XtraCharts' Title: a text drawn on a chart.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
  public class Title
  {
    public Title()
    {
      TextColor = Color.Black;
    }

    public string Text { get; set; }
    public Font Font { get; set; }
    public Color TextColor { get; set; }
    public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    public DefaultBoolean EnableAntialiasing { get; set; } = DefaultBoolean.Default;
  }
}
