// Stand-in for DevExpress XtraReports' XRPanel: a container whose child controls print as a block.
namespace DevExpress.XtraReports.UI
{
  public class XRPanel : XRControl
  {
    public bool CanGrow { get; set; } = true;
  }
}
