// Stand-in for DevExpress XtraReports' XRTableRow: one row of table cells.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
  public class XRTableRow : XRControl, ISupportInitialize
  {
    public XRTableRow()
    {
      Weight = 1;
    }

    protected override SizeF DefaultSizeF
    {
      get { return new SizeF(0, 25); }
    }

    protected override XRControlCollection CreateControls()
    {
      return new XRTableCellCollection(this);
    }

    public XRTableCellCollection Cells
    {
      get { return (XRTableCellCollection)Controls; }
    }

    public double Weight { get; set; }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
