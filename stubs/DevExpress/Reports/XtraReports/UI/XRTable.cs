// Stand-in for DevExpress XtraReports' XRTable: rows of cells printed one line per row.
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
  public class XRTable : XRControl, ISupportInitialize
  {
    protected override SizeF DefaultSizeF
    {
      get { return new SizeF(300, 25); }
    }

    protected override XRControlCollection CreateControls()
    {
      return new XRTableRowCollection(this);
    }

    public XRTableRowCollection Rows
    {
      get { return (XRTableRowCollection)Controls; }
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
