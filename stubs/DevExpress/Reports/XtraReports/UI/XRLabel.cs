// Stand-in for DevExpress XtraReports' XRLabel: a report control that prints its Text.
namespace DevExpress.XtraReports.UI
{
  public class XRLabel : XRControl
  {
    public XRLabel()
    {
      WordWrap = true;
      CanGrow = true;
    }

    /// <summary>Widens the printed text to fit on one line.</summary>
    public bool AutoWidth { get; set; }
    public bool Multiline { get; set; }
    public bool WordWrap { get; set; }
    public bool CanGrow { get; set; }
    public bool CanShrink { get; set; }

    protected internal override string GetPrintText()
    {
      return Text;
    }
  }
}
