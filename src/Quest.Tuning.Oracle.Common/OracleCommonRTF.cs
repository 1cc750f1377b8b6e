namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// The Oracle modules' fixed rich texts.
  /// </summary>
  public static class OracleCommonRTF
  {
    /// <summary>
    /// The Optimize Indexes home page's description; \{0\} is the link to tune single statements further,
    /// \{1\} the link to the help.
    /// </summary>
    public static string UIADesc
    {
      get
      {
        return @"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fswiss\fcharset0 Tahoma;}}{\colortbl ;\red32\green31\blue53;\red31\green73\blue125;}" +
          @"\viewkind4\uc1\pard\sa120\cf2\b\f0\fs24 Optimize Indexes\b0\cf1\fs17\par " +
          @"Find the set of indexes that makes a whole SQL workload run faster. Collect the workload from the SQL area, " +
          @"from AWR snapshots, from active sessions or from SQL you enter or scan, then let the index search try " +
          @"combinations of candidate indexes and measure each against every statement.\par " +
          @"The result lists the recommended indexes, the statements they improve and by how much, and the script that " +
          @"creates them.\par " +
          @"To tune a single statement further: \{0\}\par " +
          @"\{1\}\par}";
      }
    }
  }
}
