namespace Quest.Tuning.Oracle.UIA
{
  /// <summary>
  /// Named only by the report's using-alias ucChart (rptOptimzeIndexesReport.Declarations.cs); the report draws no such chart.
  /// </summary>
  public class ucRecommendedIndexChart
  {
  }
}
