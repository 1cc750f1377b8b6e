// Stand-in for DevExpress XtraCharts' Legend: the series names with their colours, drawn unless Visibility is False.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
  public class Legend
  {
    public string Name { get; set; }
    public Font Font { get; set; }
    public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
  }
}
