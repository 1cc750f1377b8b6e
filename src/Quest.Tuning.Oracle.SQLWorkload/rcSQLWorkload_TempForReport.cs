using System.Globalization;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// Culture of the Oracle workload report texts; the texts themselves are English only.
  /// </summary>
  public static class rcSQLWorkload_TempForReport
  {
    public static CultureInfo Culture { get; set; }
  }
}
