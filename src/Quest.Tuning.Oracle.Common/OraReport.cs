using System.Globalization;
using System.Threading;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Base of the Oracle reports: the culture the report is written in (the language chosen in the preferences,
  /// else the program's) and the program's own culture to go back to.
  /// </summary>
  public class OraReport : DevExpressXtraReport
  {
    private readonly CultureInfo FSystemCulture = Thread.CurrentThread.CurrentUICulture;

    protected CultureInfo ReportCurrentUICulture
    {
      get
      {
        string lLanguage = TParaComm.Instance.LanguageName;
        if (string.IsNullOrEmpty(lLanguage))
          return FSystemCulture;
        try
        {
          return CultureInfo.GetCultureInfo(lLanguage);
        }
        catch (CultureNotFoundException)
        {
          return FSystemCulture;
        }
      }
    }

    protected CultureInfo SystemCurrentUICulture
    {
      get { return FSystemCulture; }
    }
  }
}
