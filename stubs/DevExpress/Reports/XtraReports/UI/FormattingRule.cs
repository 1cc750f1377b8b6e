// Stand-in for DevExpress XtraReports' FormattingRule: a named conditional-formatting rule (stored only).
using System.ComponentModel;

namespace DevExpress.XtraReports.UI
{
  public class FormattingRule : Component
  {
    public string Name { get; set; }
    public string Condition { get; set; }
  }
}
