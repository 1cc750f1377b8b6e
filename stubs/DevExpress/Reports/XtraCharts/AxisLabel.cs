// Stand-in for DevExpress XtraCharts' AxisLabel: how axis values are written ("{V:N0}" style pattern).
using System.Drawing;

namespace DevExpress.XtraCharts
{
  public class AxisLabel
  {
    public string TextPattern { get; set; }
    public Font Font { get; set; }
  }
}
