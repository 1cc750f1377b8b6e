using System.Drawing;

namespace Quest.Tuning.Common
{
  public static class FontExtensions
  {
    /// <summary>
    /// The bold form of aFont; aDisposeSource disposes aFont when it is no longer needed.
    /// </summary>
    public static Font ToBold(this Font aFont, bool aDisposeSource)
    {
      if (aFont.Bold)
        return aFont;
      Font lBold = new Font(aFont, aFont.Style | FontStyle.Bold);
      if (aDisposeSource)
        aFont.Dispose();
      return lBold;
    }
  }
}
