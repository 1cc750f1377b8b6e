// Stand-in for DevExpress XtraReports' DetailBand: the band printed once for every data row.
namespace DevExpress.XtraReports.UI
{
  public class DetailBand : Band
  {
    public bool KeepTogetherWithDetailReports { get; set; }

    internal override bool IsPerRow
    {
      get { return true; }
    }
  }
}
