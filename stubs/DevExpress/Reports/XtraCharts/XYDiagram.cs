// Stand-in for DevExpress XtraCharts' XYDiagram: a diagram with an argument axis (X) and a value axis (Y).
using System.ComponentModel;

namespace DevExpress.XtraCharts
{
  public class XYDiagram : Diagram, ISupportInitialize
  {
    public XYDiagram()
    {
      AxisX = new AxisX();
      AxisY = new AxisY();
      DefaultPane = new XYDiagramPane();
    }

    public AxisX AxisX { get; private set; }
    public AxisY AxisY { get; private set; }
    public XYDiagramPane DefaultPane { get; private set; }
    public bool Rotated { get; set; }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
