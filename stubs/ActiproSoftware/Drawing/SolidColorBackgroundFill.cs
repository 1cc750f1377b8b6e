// Stand-in for Actipro Drawing's SolidColorBackgroundFill: a fill with one colour.
using System.Drawing;

namespace ActiproSoftware.Drawing
{
  public class SolidColorBackgroundFill : BackgroundFill
  {
    public SolidColorBackgroundFill(Color aColor)
    {
      Color = aColor;
    }

    public Color Color { get; set; }

    public override Color BaseColor
    {
      get { return Color; }
    }
  }
}
