// Stand-in for DevExpress XtraCharts' BorderBase: the border around a chart element, drawn when Visibility is True.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
  public class BorderBase
  {
    public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    public Color Color { get; set; }
  }
}
