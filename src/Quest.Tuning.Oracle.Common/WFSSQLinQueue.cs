using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Workflow job: a statement sent to the batch queue.
  /// </summary>
  public class WFSSQLinQueue
  {
    public string ConnectionProfile { get; set; }

    public string ParsingSchema { get; set; }

    public string SQLText { get; set; }

    public TBaseCommon.ProductModule SourceModule { get; set; }
  }
}
