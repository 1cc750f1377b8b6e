// Stand-in for DevExpress XtraCharts' XYDiagramPane: scrolling/zooming switches of a pane (stored only; reports do neither).
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
  public class XYDiagramPane
  {
    public DefaultBoolean EnableAxisXScrolling { get; set; }
    public DefaultBoolean EnableAxisXZooming { get; set; }
    public DefaultBoolean EnableAxisYScrolling { get; set; }
    public DefaultBoolean EnableAxisYZooming { get; set; }
  }
}
