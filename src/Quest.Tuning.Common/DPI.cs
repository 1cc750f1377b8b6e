using System;
using System.Drawing;

namespace Quest.Tuning.Common
{
  public static class DPI
  {
    /// <summary>
    /// aSize scaled by aFactor, rounded to whole pixels.
    /// </summary>
    public static Size Scale(Size aSize, SizeF aFactor)
    {
      return new Size((int)Math.Round(aSize.Width * aFactor.Width), (int)Math.Round(aSize.Height * aFactor.Height));
    }
  }
}
