using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// What the workload grids share about the source-specific statistics of a SQL (ActualStatList, SQLKeyList,
  /// SQLInfoList): their display names and types, how their values are shown, and their unbound grid columns.
  /// </summary>
  public static class TWorkloadGridCommon
  {
    /// <summary>
    /// Gives the values read back as text the type of their statistic (a line number, a time, a count).
    /// </summary>
    public static void FixWorkloadSQLsDataType(ref WorkloadSQLs aSQLs, CollectSource aSource)
    {
      if (aSQLs == null)
      {
        return;
      }
      foreach (WorkloadSQL lSQL in aSQLs)
      {
        FixTypes(lSQL.SQLKeyList, aSource);
        FixTypes(lSQL.SQLInfoList, aSource);
      }
    }

    private static void FixTypes(Dictionary<string, object> aList, CollectSource aSource)
    {
      if (aList == null)
      {
        return;
      }
      foreach (string lKey in aList.Keys.ToList())
      {
        string lText = aList[lKey] as string;
        Type lType = SQLStatColumnName.Instance.GetColType(aSource, lKey);
        if (lText == null || lType == typeof(string))
        {
          continue;
        }
        try
        {
          aList[lKey] = Convert.ChangeType(lText, lType, CultureInfo.InvariantCulture);
        }
        catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
        {
        }
      }
    }

    public static UnboundColumnType GetCorrespondingUnboundedType(Type aColType)
    {
      if (aColType == typeof(int) || aColType == typeof(long) || aColType == typeof(short))
        return UnboundColumnType.Integer;
      if (aColType == typeof(double) || aColType == typeof(decimal) || aColType == typeof(float))
        return UnboundColumnType.Decimal;
      if (aColType == typeof(DateTime))
        return UnboundColumnType.DateTime;
      if (aColType == typeof(bool))
        return UnboundColumnType.Boolean;
      if (aColType == typeof(string))
        return UnboundColumnType.String;
      return UnboundColumnType.Object;
    }

    /// <summary>
    /// Numbers with thousands separators, times as date and time; the column as wide as its caption needs, so that
    /// "Elapsed Time (microsec)" is told apart from an estimated "Elapsed Time" beside it.
    /// </summary>
    public static void SetColumnDisplayStringAccordingToUnboundedType(UnboundColumnType aType, ref GridColumn aColumn)
    {
      aColumn.Width = Math.Max(aColumn.Width, System.Windows.Forms.TextRenderer.MeasureText(aColumn.Caption ?? string.Empty, System.Windows.Forms.Control.DefaultFont).Width + 16);
      switch (aType)
      {
        case UnboundColumnType.Integer:
        case UnboundColumnType.Decimal:
          aColumn.DisplayFormat.FormatType = FormatType.Numeric;
          aColumn.DisplayFormat.FormatString = "#,##0.##";
          break;
        case UnboundColumnType.DateTime:
          aColumn.DisplayFormat.FormatType = FormatType.DateTime;
          aColumn.DisplayFormat.FormatString = "g";
          break;
      }
    }

    /// <summary>
    /// The text of a statistic's value as the grid shows it: counts and times grouped, dates short.
    /// </summary>
    public static void HandleExtraColumnDisplayText(CollectSource aSource, string aAttributeName, ref string aValue)
    {
      if (string.IsNullOrEmpty(aValue))
      {
        return;
      }
      Type lType = SQLStatColumnName.Instance.GetColType(aSource, aAttributeName);
      double lNumber;
      DateTime lTime;
      if ((lType == typeof(double) || lType == typeof(int)) && double.TryParse(aValue, NumberStyles.Any, CultureInfo.CurrentCulture, out lNumber))
      {
        aValue = lNumber.ToString("#,##0.##", CultureInfo.CurrentCulture);
      }
      else if (lType == typeof(DateTime) && DateTime.TryParse(aValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out lTime))
      {
        aValue = lTime.ToString("g", CultureInfo.CurrentCulture);
      }
    }

    /// <summary>
    /// The display names and types of the statistics each source delivers (an AWR "_DELTA" statistic, the change
    /// over the chosen snapshots, is marked so); unknown names are shown in title case.
    /// </summary>
    public class SQLStatColumnName
    {
      private static readonly SQLStatColumnName FInstance = new SQLStatColumnName();
      private Dictionary<string, string> FNames;

      private SQLStatColumnName()
      {
        InitScanArr();
      }

      public static SQLStatColumnName Instance
      {
        get { return FInstance; }
      }

      /// <summary>
      /// Builds the name table again (in the current texts' language).
      /// </summary>
      public void InitScanArr()
      {
        FNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
          { "SQL_ID", "SQL ID" }, { "PARSING_SCHEMA_NAME", "Parsing Schema" }, { "MODULE", "Module" }, { "ACTION", "Action" },
          { "FIRST_LOAD_TIME", "First Load Time" }, { "LAST_ACTIVE_TIME", "Last Active Time" }, { "EXECUTIONS", "Executions" },
          { "EXECUTIONS_RUNNING", "Executions Running" }, { "ELAPSED_TIME", "Elapsed Time (microsec)" }, { "CPU_TIME", "CPU Time (microsec)" },
          { "BUFFER_GETS", "Buffer Gets" }, { "DISK_READS", "Disk Reads" }, { "ROWS_PROCESSED", "Rows Processed" },
          { "SOURCE", "Type of Source" }, { "FILE_OR_OBJECT", "File or Object" }, { "LINE", "Line" }, { "COLUMN", "Column" }, { "REF", "References" }
        };
      }

      private static string BaseName(string aKey)
      {
        string lKey = aKey ?? string.Empty;
        return lKey.EndsWith("_DELTA", StringComparison.OrdinalIgnoreCase) ? lKey.Substring(0, lKey.Length - 6) : lKey;
      }

      public string GetDisplayColName(CollectSource aSource, string aKey)
      {
        string lName;
        if (!FNames.TryGetValue(BaseName(aKey), out lName))
        {
          lName = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(BaseName(aKey).Replace('_', ' ').ToLowerInvariant());
        }
        return BaseName(aKey).Length < (aKey ?? string.Empty).Length ? lName + " (delta)" : lName;
      }

      public Type GetColType(CollectSource aSource, string aKey)
      {
        switch (BaseName(aKey).ToUpperInvariant())
        {
          case "SQL_ID":
          case "PARSING_SCHEMA_NAME":
          case "MODULE":
          case "ACTION":
          case "SOURCE":
          case "FILE_OR_OBJECT":
            return typeof(string);
          case "FIRST_LOAD_TIME":
          case "LAST_ACTIVE_TIME":
            return typeof(DateTime);
          case "LINE":
          case "COLUMN":
            return typeof(int);
          default:
            return typeof(double);
        }
      }
    }
  }
}
