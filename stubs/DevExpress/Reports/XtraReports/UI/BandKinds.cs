// Stand-in for DevExpress XtraReports' simple band kinds: report header/footer, group header/footer and the
// margin bands, each printed once in its place.
namespace DevExpress.XtraReports.UI
{
  public class MarginBand : Band
  {
  }

  public class TopMarginBand : MarginBand
  {
    internal override int PrintOrder { get { return 0; } }
  }

  public class BottomMarginBand : MarginBand
  {
    internal override int PrintOrder { get { return 9; } }
  }

  public class ReportHeaderBand : Band
  {
    internal override int PrintOrder { get { return 1; } }
  }

  public class ReportFooterBand : Band
  {
    internal override int PrintOrder { get { return 7; } }
  }

  public class GroupBand : Band
  {
  }

  public class GroupHeaderBand : GroupBand
  {
    internal override int PrintOrder { get { return 3; } }
  }

  public class GroupFooterBand : GroupBand
  {
    internal override int PrintOrder { get { return 6; } }
  }
}
