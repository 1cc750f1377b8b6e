// Stand-in for Actipro Drawing's BackgroundFill: the base of the fills a dock window or renderer may be given.
using System.Drawing;

namespace ActiproSoftware.Drawing
{
  public abstract class BackgroundFill
  {
    /// <summary>The colour a plain WinForms control uses for this fill.</summary>
    public abstract Color BaseColor { get; }
  }
}
