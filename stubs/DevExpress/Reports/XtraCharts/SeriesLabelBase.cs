// Stand-in for DevExpress XtraCharts' SeriesLabelBase: the value label drawn at each point ("{V:N2}" style pattern).
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
  public class SeriesLabelBase : ISupportInitialize
  {
    public SeriesLabelBase()
    {
      Border = new BorderBase();
      PointOptions = new PointOptions();
      TextColor = Color.Black;
    }

    public bool ShowForZeroValues { get; set; }
    public string TextPattern { get; set; }
    public Font Font { get; set; }
    public Color TextColor { get; set; }
    public DefaultBoolean Visible { get; set; } = DefaultBoolean.Default;
    public BorderBase Border { get; private set; }
    public PointOptions PointOptions { get; private set; }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
