// Stand-in for DevExpress XtraCharts' RangeBase: an axis range; with Auto off (or a value set) the bounds are fixed.
using System;
using System.Globalization;

namespace DevExpress.XtraCharts
{
  public class RangeBase
  {
    private object FMinValue;
    private object FMaxValue;

    public RangeBase()
    {
      Auto = true;
      AutoSideMargins = true;
    }

    public bool Auto { get; set; }
    public bool AutoSideMargins { get; set; }
    public double SideMarginsValue { get; set; }

    public object MinValue
    {
      get { return FMinValue; }
      set { FMinValue = value; Auto = Auto && value == null && FMaxValue == null; }
    }

    public object MaxValue
    {
      get { return FMaxValue; }
      set { FMaxValue = value; Auto = Auto && value == null && FMinValue == null; }
    }

    public string MinValueSerializable
    {
      get { return Convert.ToString(FMinValue, CultureInfo.InvariantCulture); }
      set { MinValue = Parse(value); }
    }

    public string MaxValueSerializable
    {
      get { return Convert.ToString(FMaxValue, CultureInfo.InvariantCulture); }
      set { MaxValue = Parse(value); }
    }

    private static object Parse(string aValue)
    {
      double lValue;
      return double.TryParse(aValue, NumberStyles.Float, CultureInfo.InvariantCulture, out lValue) ? (object)lValue : aValue;
    }

    internal static double? ToDouble(object aValue)
    {
      try
      {
        return aValue == null ? (double?)null : Convert.ToDouble(aValue, CultureInfo.InvariantCulture);
      }
      catch (FormatException)
      {
        return null;
      }
    }
  }
}
