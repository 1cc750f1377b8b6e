// Stand-in for DevExpress XtraCharts' SeriesViewBase: the look of a series; Color fills its bars.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraCharts
{
  public class SeriesViewBase : ISupportInitialize
  {
    public Color Color { get; set; }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
