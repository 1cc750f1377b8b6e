// Stand-in for DevExpress XtraCharts' CustomDrawAxisLabel event data: the axis label about to be drawn.
using System;

namespace DevExpress.XtraCharts
{
  public delegate void CustomDrawAxisLabelEventHandler(object sender, CustomDrawAxisLabelEventArgs e);

  public class CustomDrawAxisLabelEventArgs : EventArgs
  {
    internal CustomDrawAxisLabelEventArgs(AxisLabelItem aItem)
    {
      Item = aItem;
    }

    public AxisLabelItem Item { get; private set; }
  }
}
