// Stand-in for DevExpress Utils' FormatInfo: formats a cell value by FormatType/FormatString.
using System;

namespace DevExpress.Utils
{
  public class FormatInfo
  {
    public FormatType FormatType { get; set; }
    public string FormatString { get; set; } = "";
    public IFormatProvider Format { get; set; }

    public string GetDisplayText(object aValue)
    {
      if (aValue == null || aValue is DBNull) return "";
      if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(aValue);
      try
      {
        if (FormatType == FormatType.Numeric && !(aValue is IFormattable) && aValue is string)
        {
          double lNumber;
          if (double.TryParse((string)aValue, out lNumber)) aValue = lNumber;
        }
        if (FormatString.Contains("{")) return string.Format(Format, FormatString, aValue);
        var lFormattable = aValue as IFormattable;
        return lFormattable != null ? lFormattable.ToString(FormatString, Format) : Convert.ToString(aValue);
      }
      catch (FormatException)
      {
        return Convert.ToString(aValue);
      }
    }
  }
}
