using System;
using System.Drawing;
using System.IO;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Common Oracle preferences (language, log file, chart colours, licensing prompt, database folder), kept in the
  /// "TParaComm" section of the settings file under their property names.
  /// </summary>
  public class TParaComm
  {
    private const string cSection = "TParaComm";
    private static readonly TParaComm FInstance = new TParaComm();

    private TParaComm()
    {
    }

    public static TParaComm Instance
    {
      get { return FInstance; }
    }

    private static string GetStr(string aName, string aDefault)
    {
      return TParaBase.GetValue(cSection, aName) ?? aDefault;
    }

    private static int GetInt(string aName, int aDefault)
    {
      int lValue;
      return int.TryParse(TParaBase.GetValue(cSection, aName), out lValue) ? lValue : aDefault;
    }

    private static void Set(string aName, object aValue)
    {
      TParaBase.SetValue(cSection, aName, aValue == null ? null : aValue.ToString());
    }

    /// <summary>
    /// Whether choosing AWR first shows the Oracle licensing agreement. On unless the user turns it off in the
    /// agreement itself; no setting of a run or a test skips it.
    /// </summary>
    public bool AskForOracleLicensingAgreement
    {
      get { return GetStr("AskForOracleLicensingAgreement", "T") != "F"; }
      set { Set("AskForOracleLicensingAgreement", value ? "T" : "F"); }
    }

    /// <summary>
    /// The report language (a culture name); empty keeps the system's.
    /// </summary>
    public string LanguageName
    {
      get { return GetStr("LanguageName", string.Empty); }
      set { Set("LanguageName", value); }
    }

    /// <summary>
    /// The language the engine and the plan viewers use; empty keeps the system's.
    /// </summary>
    public string LanguageName_ForApplication
    {
      get { return GetStr("LanguageName_ForApplication", string.Empty); }
      set { Set("LanguageName_ForApplication", value); }
    }

    /// <summary>
    /// ARGB of the projection series where the recommendation does better.
    /// </summary>
    public int ChartSeriesColorProjectionBetter
    {
      get { return GetInt("ChartSeriesColorProjectionBetter", Color.SeaGreen.ToArgb()); }
      set { Set("ChartSeriesColorProjectionBetter", value); }
    }

    /// <summary>
    /// ARGB of the projection series where the recommendation does worse.
    /// </summary>
    public int ChartSeriesColorProjectionWorse
    {
      get { return GetInt("ChartSeriesColorProjectionWorse", Color.Firebrick.ToArgb()); }
      set { Set("ChartSeriesColorProjectionWorse", value); }
    }

    public string LogFilePath
    {
      get { return GetStr("LogFilePath", Path.Combine(TParaBase.SettingsFolder, "Logs")); }
      set { Set("LogFilePath", value); }
    }

    public string LogFileName
    {
      get { return GetStr("LogFileName", "OptimizeIndexes.log"); }
      set { Set("LogFileName", value); }
    }

    /// <summary>
    /// Size in KB at which the log file rolls over.
    /// </summary>
    public int LogFileMaxSize
    {
      get { return GetInt("LogFileMaxSize", 5120); }
      set { Set("LogFileMaxSize", value); }
    }

    /// <summary>
    /// How many rolled-over log files are kept.
    /// </summary>
    public int LogFileTotal
    {
      get { return GetInt("LogFileTotal", 5); }
      set { Set("LogFileTotal", value); }
    }

    /// <summary>
    /// The folder holding one XML file per database (see stubs/OracleDb); empty means "OracleDb" beside the program.
    /// The ORACLEDB_STUB_DIR environment variable wins over it.
    /// </summary>
    public string DatabaseFolder
    {
      get { return GetStr("DatabaseFolder", string.Empty); }
      set { Set("DatabaseFolder", value); }
    }
  }
}
