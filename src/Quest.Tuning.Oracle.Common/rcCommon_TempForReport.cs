using System.Globalization;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Report texts of the common Oracle layer (English only).
  /// </summary>
  public static class rcCommon_TempForReport
  {
    public static CultureInfo Culture { get; set; }

    public static string DBMSXPlanNotAvailable
    {
      get { return "DBMS_XPLAN output is not available for this plan."; }
    }
  }
}
