using System.Drawing;
using DevExpress.XtraReports.UI;

namespace Quest.Tuning.Common.DevExpressCtrls
{
  /// <summary>
  /// The program's report chart; OriginalColor keeps a colour to restore after a series was recoloured (null: none).
  /// </summary>
  public class DevExpressReportChart : XRChart
  {
    public new Color? OriginalColor { get; set; }
  }
}
