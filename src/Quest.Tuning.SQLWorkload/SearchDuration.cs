using System;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Time spent by an index search: in total, since the last improvement and in initialisation,
  /// and whether the genetic search has started.
  /// </summary>
  public class SearchDuration
  {
    public TimeSpan Total { get; set; }
    public TimeSpan SinceLastImprove { get; set; }
    public TimeSpan InitializeTime { get; set; }
    public bool GAStarted { get; set; }
  }
}
