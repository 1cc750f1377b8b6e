using Quest.Tuning.Common.Business.DebugLog;

namespace Quest.Tuning.Common.DebugLog
{
  /// <summary>
  /// Helpers for reporting a usage statistic as the bucket its value falls in.
  /// </summary>
  public class TUsageStatisticsCommon
  {
    /// <summary>
    /// A bucket bound that is not checked: as Max it leaves the last bucket open upwards, as Min the first downwards.
    /// </summary>
    protected const int DEFAULT_INT_FOR_IGNORE = int.MaxValue;

    /// <summary>
    /// Index of the bucket aValue falls in, or -1.
    /// </summary>
    protected static int Between(double aValue, RangeValue[] aRanges)
    {
      for (int i = 0; i < aRanges.Length; i++)
      {
        if ((aRanges[i].Min == DEFAULT_INT_FOR_IGNORE || aValue >= aRanges[i].Min) && (aRanges[i].Max == DEFAULT_INT_FOR_IGNORE || aValue <= aRanges[i].Max))
          return i;
      }
      return -1;
    }

    protected static string GetValueStringFromRange(CustomStatistics_Attributes aAttribute, RangeValue[] aRanges, int aPos)
    {
      string lText = aRanges[aPos].Text;
      TLogMessage.SendLog(LogCategory.LC_DEBUG_USAGE_STATISTICS, aAttribute + " = " + lText);
      return lText;
    }
  }
}
