// Stand-in for DevExpress XtraCharts' SeriesPoint: an argument with its value(s).
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace DevExpress.XtraCharts
{
  public class SeriesPoint
  {
    public SeriesPoint()
    {
      Values = new double[0];
    }

    public SeriesPoint(object aArgument, params double[] aValues)
    {
      Argument = Convert.ToString(aArgument, CultureInfo.CurrentCulture);
      Values = aValues ?? new double[0];
    }

    public SeriesPoint(string aArgument, params double[] aValues) : this((object)aArgument, aValues)
    {
    }

    public SeriesPoint(string aArgument, params object[] aValues)
      : this((object)aArgument, (aValues ?? new object[0]).Select(v => Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToArray())
    {
    }

    public string Argument { get; set; }
    public double[] Values { get; set; }
    /// <summary>Colour of this point; Empty uses the series view colour.</summary>
    public Color Color { get; set; }

    public double Value
    {
      get { return Values.Length > 0 ? Values[0] : 0; }
    }
  }
}
