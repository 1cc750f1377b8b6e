using System;
using System.Collections.Generic;
using System.Globalization;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Display texts of the workload values (English only) and small text helpers. Percent
  /// helpers take fractions: 0.25 is 25%.
  /// </summary>
  public static class SQLWorkloadString
  {
    public const string Y_HYPHEN = "-";

    public static string ToDisplayText(this Goal aGoal)
    {
      switch (aGoal)
      {
        case Goal.Cost: return "Cost";
        case Goal.IO: return "I/O";
        case Goal.CPU: return "CPU";
        case Goal.ElapsedTime: return "Elapsed time";
        case Goal.Threshold: return "Threshold";
      }
      return "";
    }

    public static string ToDisplayText_TempForReport(Goal aGoal)
    {
      return ToDisplayText(aGoal);
    }

    public static string ToDisplayText(CollectSource aSource)
    {
      switch (aSource)
      {
        case CollectSource.AWR: return "AWR";
        case CollectSource.PA: return "Performance Analysis";
        case CollectSource.SGA: return "SQL Area";
        case CollectSource.Manual: return "Manual input";
      }
      return "";
    }

    public static string ToDisplayText_TempForReport(CollectSource aSource)
    {
      return ToDisplayText(aSource);
    }

    /// <summary>
    /// The source as it starts a workload name or fills "... in {0}".
    /// </summary>
    public static string ToDisplayTextPrefix(CollectSource aSource)
    {
      return aSource == CollectSource.Manual ? "Manual" : ToDisplayText(aSource);
    }

    public static string ToDisplayTextShort(CollectSource aSource)
    {
      return aSource == CollectSource.PA ? "PA" : ToDisplayTextPrefix(aSource);
    }

    public static string ToDisplayText(SystemIgnore aIgnore)
    {
      switch (aIgnore)
      {
        case SystemIgnore.Invalid: return "Ignored: invalid SQL";
        case SystemIgnore.Duplicate: return "Ignored: duplicate SQL";
        case SystemIgnore.Limit: return "Ignored: over the SQL limit";
      }
      return "";
    }

    /// <summary>
    /// The display name of a scan source type (Clipboard, File, DB, DBObject); any other text is
    /// returned unchanged.
    /// </summary>
    public static string ToScanTypeDisplayText(this string aType)
    {
      switch (aType)
      {
        case "Clipboard": return "Clipboard";
        case "File": return "File";
        case "DB":
        case "DBObject": return "Database object";
      }
      return aType;
    }

    /// <summary>
    /// The chart series each goal is drawn as.
    /// </summary>
    public static CriteriaGraphData ToCriteriaGraphData(this Goal aGoal)
    {
      switch (aGoal)
      {
        case Goal.IO: return CriteriaGraphData.IO;
        case Goal.CPU: return CriteriaGraphData.CPU;
        case Goal.ElapsedTime: return CriteriaGraphData.ElapsedTime;
      }
      return CriteriaGraphData.Blocks;
    }

    /// <summary>
    /// The name of the measured statistic behind a chart series.
    /// </summary>
    public static string ActualStatFieldName(CollectSource aSource, CriteriaGraphData aData)
    {
      switch (aData)
      {
        case CriteriaGraphData.Blocks: return "Buffer gets";
        case CriteriaGraphData.Waits: return aSource == CollectSource.SGA ? "Concurrency wait time" : "Wait time";
        case CriteriaGraphData.IO: return "Disk reads";
        case CriteriaGraphData.CPU: return "CPU time";
        case CriteriaGraphData.ElapsedTime: return "Elapsed time";
        case CriteriaGraphData.SQLCountOfScanned: return "SQL scanned";
        default: return "SQL captured";
      }
    }

    /// <summary>
    /// Tooltip lines of a snapshot (or SQL-area item): what it is, then its measures
    /// (aFromStat) or its SQL counts. Waits exist only after Oracle 9.
    /// </summary>
    public static List<PopupLabelsEntry> ToPopupLabelsArgument(CollectSource aSource, SnapshotStat aSnap, bool aIsItem, bool aFromStat, bool aAfter9)
    {
      List<PopupLabelsEntry> lLines = new List<PopupLabelsEntry>();
      if (aIsItem)
        lLines.Add(new PopupLabelsEntry(ToDisplayTextPrefix(aSource), aSnap.Name));
      else
        lLines.Add(new PopupLabelsEntry("Snapshot", aSnap.StartTimeTextShort + " " + Y_HYPHEN + " " + aSnap.EndTime.ToShortTimeString()));
      List<CriteriaGraphData> lData = new List<CriteriaGraphData>();
      if (aFromStat)
      {
        lData.Add(CriteriaGraphData.Blocks);
        if (aAfter9)
          lData.Add(CriteriaGraphData.Waits);
        lData.Add(CriteriaGraphData.IO);
      }
      else
      {
        lData.Add(CriteriaGraphData.SQLCountOfSniped);
        lData.Add(CriteriaGraphData.SQLCountOfScanned);
      }
      foreach (CriteriaGraphData lItem in lData)
        lLines.Add(new PopupLabelsEntry(ActualStatFieldName(aSource, lItem), aSnap.GetValue(lItem).ToString("N0", CultureInfo.CurrentCulture)));
      return lLines;
    }

    public static string ConcatElement(List<string> aList, string aSeparator)
    {
      return aList == null ? "" : string.Join(aSeparator, aList);
    }

    public static string SimplePlural(string aSingular, string aPlural, int aCount)
    {
      return aCount == 1 ? aSingular : aPlural;
    }

    /// <summary>
    /// aPart / aTotal; 0 when aTotal is 0.
    /// </summary>
    public static double Rate(double aTotal, double aPart)
    {
      return aTotal == 0 ? 0 : aPart / aTotal;
    }

    public static double ToPercent(double aFraction)
    {
      return aFraction * 100;
    }

    public static string PercentString(this double aFraction)
    {
      if (double.IsNaN(aFraction) || double.IsInfinity(aFraction))
        return "-";
      return ToPercent(aFraction).ToString("0.##", CultureInfo.CurrentCulture) + "%";
    }
  }
}
