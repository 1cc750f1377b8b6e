using System;
using System.Globalization;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// How numbers, times and durations are shown to the user (the user's culture): whole numbers with group
  /// separators, fractions with at most two decimals, durations as hours:minutes:seconds.
  /// </summary>
  public static class DisplayFormat
  {
    public static string ToDisplay(this object aValue)
    {
      if (aValue == null)
        return string.Empty;
      if (aValue is DateTime)
      {
        DateTime lTime = (DateTime)aValue;
        return lTime == DateTime.MinValue ? string.Empty : lTime.ToString("G", CultureInfo.CurrentCulture);
      }
      if (aValue is TimeSpan)
        return ToDisplayHMS((TimeSpan)aValue);
      if (aValue is int || aValue is long || aValue is short || aValue is byte || aValue is uint || aValue is ulong)
        return Convert.ToInt64(aValue).ToString("N0", CultureInfo.CurrentCulture);
      if (aValue is double || aValue is float || aValue is decimal)
      {
        double lValue = Convert.ToDouble(aValue);
        if (double.IsNaN(lValue) || double.IsInfinity(lValue))
          return lValue.ToString(CultureInfo.CurrentCulture);
        return lValue.ToString("#,##0.##", CultureInfo.CurrentCulture);
      }
      return aValue.ToString();
    }

    /// <summary>
    /// A duration as h:mm:ss, hours counting on past a day (e.g. 27:03:05).
    /// </summary>
    public static string ToDisplayHMS(TimeSpan aValue)
    {
      if (aValue < TimeSpan.Zero)
        aValue = TimeSpan.Zero;
      return string.Format(CultureInfo.CurrentCulture, "{0}:{1:00}:{2:00}", (long)aValue.TotalHours, aValue.Minutes, aValue.Seconds);
    }

    /// <summary>
    /// The date and the time to the minute, in the user's short patterns.
    /// </summary>
    public static string ToDisplayFullShort(DateTime aValue)
    {
      return aValue.ToString("g", CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// A value that may hold a number (e.g. a grid cell read as text) shown as a number when it is one.
    /// </summary>
    public static string ToTryParseDisplay(this object aValue)
    {
      if (aValue == null || aValue is DateTime || aValue is TimeSpan || !(aValue is string))
        return ToDisplay(aValue);
      double lValue;
      string lText = (string)aValue;
      if (double.TryParse(lText, NumberStyles.Any, CultureInfo.CurrentCulture, out lValue) ||
          double.TryParse(lText, NumberStyles.Any, CultureInfo.InvariantCulture, out lValue))
        return lValue == Math.Floor(lValue) && Math.Abs(lValue) < long.MaxValue ? ToDisplay((long)lValue) : ToDisplay(lValue);
      return lText;
    }

    /// <summary>
    /// A number read back from its text (the user's culture, else the invariant one); 0 when it is none.
    /// </summary>
    public static double ParseDouble(string aValue)
    {
      double lValue;
      if (double.TryParse(aValue, NumberStyles.Any, CultureInfo.CurrentCulture, out lValue) ||
          double.TryParse(aValue, NumberStyles.Any, CultureInfo.InvariantCulture, out lValue))
        return lValue;
      return 0;
    }
  }
}
