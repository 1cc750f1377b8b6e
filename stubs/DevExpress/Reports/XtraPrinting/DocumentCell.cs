// Stand-in for a DevExpress XtraPrinting brick: one printed piece of a report (a text or an image) within a line.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
  public class DocumentCell
  {
    public string Text { get; set; }
    public Image Image { get; set; }
    public Font Font { get; set; }
    public Color ForeColor { get; set; }
    public Color BackColor { get; set; }
    public Color BorderColor { get; set; }
    public BorderSide Borders { get; set; }
    public PaddingInfo Padding { get; set; }
    public TextAlignment Alignment { get; set; }
    public bool WordWrap { get; set; }
    /// <summary>Position from the left page margin, in hundredths of an inch.</summary>
    public float Left { get; set; }
    /// <summary>Width in hundredths of an inch; 0 or less takes the rest of the line.</summary>
    public float Width { get; set; }
    /// <summary>The least height; text that needs more grows the line.</summary>
    public float MinHeight { get; set; }
  }
}
