using System.Collections.Generic;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Workflow job: recommended indexes sent for impact analysis.
  /// </summary>
  public class WFSIndexToIndexImpact
  {
    public string ConnectionProfile { get; set; }

    public List<TIndexObject> Indexes { get; set; }

    public string SetSchema { get; set; }
  }
}
