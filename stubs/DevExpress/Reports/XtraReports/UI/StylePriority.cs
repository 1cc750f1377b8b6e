// Stand-in for DevExpress XtraReports' StylePriority: which appearance values come from a style (stored only).
namespace DevExpress.XtraReports.UI
{
  public class StylePriority
  {
    public StylePriority()
    {
      UseFont = UseTextAlignment = UseBackColor = UseBorderColor = UsePadding = UseBorders = UseForeColor = UseBorderWidth = true;
    }

    public bool UseFont { get; set; }
    public bool UseTextAlignment { get; set; }
    public bool UseBackColor { get; set; }
    public bool UseBorderColor { get; set; }
    public bool UsePadding { get; set; }
    public bool UseBorders { get; set; }
    public bool UseForeColor { get; set; }
    public bool UseBorderWidth { get; set; }
  }
}
