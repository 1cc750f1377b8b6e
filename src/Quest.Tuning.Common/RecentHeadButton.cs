using System.Drawing;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A command link at the top of a ucRecentBrowser (e.g. "New", "Open"); its click reports Index.
  /// </summary>
  public class RecentHeadButton
  {
    public RecentHeadButton()
    {
      ForeColor = Color.Blue;
      UnderLineForeColor = Color.Blue;
    }

    public int Index { get; set; }
    public string Text { get; set; }
    public Font Font { get; set; }
    public Image Image { get; set; }
    public Color ForeColor { get; set; }

    /// <summary>
    /// Underline: the text is always underlined; None: only while the pointer is over it.
    /// </summary>
    public TFontLineStyle FontLineStyle { get; set; }

    /// <summary>
    /// The text's colour while the pointer is over it.
    /// </summary>
    public Color UnderLineForeColor { get; set; }
  }
}
