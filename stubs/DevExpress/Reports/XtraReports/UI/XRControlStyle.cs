// Stand-in for DevExpress XtraReports' XRControlStyle: a named set of appearance values (stored only).
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
  public class XRControlStyle
  {
    public string Name { get; set; }
    public Color BackColor { get; set; }
    public Color ForeColor { get; set; }
    public Color BorderColor { get; set; }
    public Font Font { get; set; }
    public BorderSide Borders { get; set; }
    public PaddingInfo Padding { get; set; }
    public TextAlignment TextAlignment { get; set; }
  }
}
