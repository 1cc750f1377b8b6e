using System.Globalization;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Common Oracle texts. Culture is the language reports ask for; the texts exist in English only.
  /// </summary>
  public static class rsOracleCommon
  {
    public static CultureInfo Culture { get; set; }

    public static string All
    {
      get { return "(All)"; }
    }

    public static string Default
    {
      get { return "(Default)"; }
    }

    public static string FailedToProcessRequest
    {
      get { return "Failed to process the request"; }
    }
  }
}
