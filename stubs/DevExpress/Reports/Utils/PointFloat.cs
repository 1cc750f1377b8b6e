// Stand-in for DevExpress Utils' PointFloat: a report control's location in report units, convertible from the
// "x, y" text a .resx holds (System.Drawing.PointF has no type converter to do that).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
  /// <summary>
  /// Converts implicitly to and from PointF. Its converter splits text on the culture's list
  /// separator or ';' into exactly two numbers and throws FormatException otherwise, so "12.5, 30"
  /// with the invariant culture gives (12.5, 30).
  /// </summary>
  [TypeConverter(typeof(PointFloatConverter))]
  public struct PointFloat
  {
    public PointFloat(float aX, float aY)
    {
      X = aX;
      Y = aY;
    }

    public float X { get; set; }
    public float Y { get; set; }

    public static implicit operator PointF(PointFloat aPoint)
    {
      return new PointF(aPoint.X, aPoint.Y);
    }

    public static implicit operator PointFloat(PointF aPoint)
    {
      return new PointFloat(aPoint.X, aPoint.Y);
    }

    public override string ToString()
    {
      return string.Format(CultureInfo.InvariantCulture, "{0}, {1}", X, Y);
    }
  }

  public class PointFloatConverter : TypeConverter
  {
    public override bool CanConvertFrom(ITypeDescriptorContext aContext, Type aSourceType)
    {
      return aSourceType == typeof(string) || base.CanConvertFrom(aContext, aSourceType);
    }

    public override bool CanConvertTo(ITypeDescriptorContext aContext, Type aDestinationType)
    {
      return aDestinationType == typeof(string) || base.CanConvertTo(aContext, aDestinationType);
    }

    public override object ConvertFrom(ITypeDescriptorContext aContext, CultureInfo aCulture, object aValue)
    {
      string lText = aValue as string;
      if (lText == null)
        return base.ConvertFrom(aContext, aCulture, aValue);
      CultureInfo lCulture = aCulture ?? CultureInfo.InvariantCulture;
      string[] lParts = lText.Split(new[] { lCulture.TextInfo.ListSeparator, ";" }, StringSplitOptions.None);
      if (lParts.Length != 2)
        throw new FormatException("Expected \"x, y\": " + lText);
      return new PointFloat(float.Parse(lParts[0].Trim(), lCulture), float.Parse(lParts[1].Trim(), lCulture));
    }

    public override object ConvertTo(ITypeDescriptorContext aContext, CultureInfo aCulture, object aValue, Type aDestinationType)
    {
      if (aDestinationType == typeof(string) && aValue is PointFloat)
      {
        PointFloat lPoint = (PointFloat)aValue;
        CultureInfo lCulture = aCulture ?? CultureInfo.InvariantCulture;
        return lPoint.X.ToString(lCulture) + lCulture.TextInfo.ListSeparator + " " + lPoint.Y.ToString(lCulture);
      }
      return base.ConvertTo(aContext, aCulture, aValue, aDestinationType);
    }
  }
}
