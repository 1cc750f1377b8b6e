// Stand-in for Actipro Drawing's MultiColorLinearGradient: a gradient fill (stored; drawn as its start colour).
using System.Drawing;

namespace ActiproSoftware.Drawing
{
  public class MultiColorLinearGradient : BackgroundFill
  {
    public float Angle { get; set; }
    public Color StartColor { get; set; }
    public Color EndColor { get; set; }
    public LinearGradientColorPosition[] IntermediateColors { get; set; }

    public override Color BaseColor
    {
      get { return StartColor; }
    }
  }
}
