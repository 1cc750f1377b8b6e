using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Workflow job another module sends to start a workload: its connection, parsing user, source module and the
  /// statements (StatsXML).
  /// </summary>
  public class WFSJobToUIAorAIM
  {
    public string ConProfile { get; set; }

    public string ParsingUser { get; set; }

    public TBaseCommon.ProductModule SourceModule { get; set; }

    public string StatsXML { get; set; }
  }
}
