// Stand-in for DevExpress XtraReports' DetailReportBand: a nested report printed after its parent's detail band
// (per parent row), its own detail repeated per row of its DataSource; siblings print in Level order.
namespace DevExpress.XtraReports.UI
{
  public class DetailReportBand : XtraReportBase
  {
    public int Level { get; set; }

    internal override int PrintOrder
    {
      get { return 5; }
    }
  }
}
