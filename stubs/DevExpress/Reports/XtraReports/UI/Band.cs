// Stand-in for DevExpress XtraReports' Band: a horizontal section of a report holding controls; bands print in
// a fixed order of kinds (margins, headers, detail, detail reports, footers).
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
  public class Band : XRControl
  {
    public PageBreak PageBreak { get; set; }

    protected override SizeF DefaultSizeF
    {
      get { return new SizeF(0, 100); }
    }

    /// <summary>Where bands of this kind print within their report.</summary>
    internal virtual int PrintOrder
    {
      get { return 4; }
    }

    /// <summary>True for bands printed once per data row (the detail band).</summary>
    internal virtual bool IsPerRow
    {
      get { return false; }
    }
  }
}
