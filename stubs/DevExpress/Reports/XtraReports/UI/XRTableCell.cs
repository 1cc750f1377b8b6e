// Stand-in for DevExpress XtraReports' XRTableCell: a label within a table row; its width comes from WidthF or,
// when that is unset, from its Weight share of the table width. Child controls print inside the cell.
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
  public class XRTableCell : XRLabel
  {
    public XRTableCell()
    {
      Weight = 1;
    }

    public double Weight { get; set; }

    protected override SizeF DefaultSizeF
    {
      get { return new SizeF(0, 0); }
    }
  }
}
