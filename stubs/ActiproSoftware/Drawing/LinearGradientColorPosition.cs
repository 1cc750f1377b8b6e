// Stand-in for Actipro Drawing's LinearGradientColorPosition: one colour stop of a gradient.
using System.Drawing;

namespace ActiproSoftware.Drawing
{
  public class LinearGradientColorPosition
  {
    public LinearGradientColorPosition(Color aColor, float aPosition)
    {
      Color = aColor;
      Position = aPosition;
    }

    public Color Color { get; set; }
    public float Position { get; set; }
  }
}
