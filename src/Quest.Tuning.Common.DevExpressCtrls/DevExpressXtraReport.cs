using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace Quest.Tuning.Common.DevExpressCtrls
{
  /// <summary>
  /// Base of the program's reports: raises OnBeforePrint/OnAfterPrint around the creation of the document and
  /// takes the user's report font (UseCustomFont) on every control except those named in
  /// ReportUIComponent_NoCustomFontNeeded.
  /// </summary>
  public class DevExpressXtraReport : XtraReport
  {
    public delegate void delegate_OnBeforeAfterPrintReport();

    /// <summary>
    /// Names of the controls that keep their own font.
    /// </summary>
    public static List<object> ReportUIComponent_NoCustomFontNeeded = new List<object>();

    public event delegate_OnBeforeAfterPrintReport OnBeforePrint;
    public event delegate_OnBeforeAfterPrintReport OnAfterPrint;

    public DevExpressXtraReport()
    {
      BeforePrint += (s, e) =>
      {
        if (OnBeforePrint != null)
          OnBeforePrint();
      };
      AfterPrint += (s, e) =>
      {
        if (OnAfterPrint != null)
          OnAfterPrint();
      };
    }

    public void UseCustomFont(CustomFontUserType aType, Font aFont)
    {
      if (aFont != null)
        ApplyFont(this, aFont);
    }

    private static void ApplyFont(XRControl aParent, Font aFont)
    {
      foreach (XRControl lControl in aParent.Controls)
      {
        if (!ReportUIComponent_NoCustomFontNeeded.Contains(lControl.Name))
          lControl.Font = new Font(aFont.FontFamily, lControl.Font.Size, lControl.Font.Style);
        ApplyFont(lControl, aFont);
      }
    }
  }
}
