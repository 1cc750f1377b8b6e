// Stand-in for DevExpress XtraReports' small enums: page breaks, vertical anchoring and empty-value handling.
namespace DevExpress.XtraReports.UI
{
  public enum PageBreak
  {
    None,
    BeforeBand,
    AfterBand
  }

  public enum VerticalAnchorStyles
  {
    None,
    Top,
    Bottom,
    Both
  }

  public enum ValueSuppressType
  {
    Leave,
    Suppress,
    SuppressAndShrink
  }
}
