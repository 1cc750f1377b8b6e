// Stand-in for DevExpress Utils' TextOptions: text alignment, trimming and wrapping of an appearance.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
  public class TextOptions
  {
    public HorzAlignment HAlignment { get; set; }
    public VertAlignment VAlignment { get; set; }
    public Trimming Trimming { get; set; }
    public WordWrap WordWrap { get; set; }

    public StringFormat ToStringFormat()
    {
      var lFormat = new StringFormat();
      lFormat.Alignment = HAlignment == HorzAlignment.Far ? StringAlignment.Far : HAlignment == HorzAlignment.Center ? StringAlignment.Center : StringAlignment.Near;
      lFormat.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
      // Every trimming other than None becomes EllipsisCharacter here, unlike DevExpress, which
      // keeps Character, Word, EllipsisWord and EllipsisPath apart.
      lFormat.Trimming = Trimming == Trimming.None ? StringTrimming.None : StringTrimming.EllipsisCharacter;
      if (WordWrap != WordWrap.Wrap) lFormat.FormatFlags |= StringFormatFlags.NoWrap;
      return lFormat;
    }
  }
}
