using System.Globalization;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Culture of the workload report texts; the texts themselves are English only.
  /// </summary>
  public static class rcSQLWorkload_TempForReport
  {
    public static CultureInfo Culture { get; set; }
  }
}
