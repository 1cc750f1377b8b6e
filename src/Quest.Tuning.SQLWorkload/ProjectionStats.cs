using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// The projections of one timeslot (TimeslotID is the snapshot ID, "" for the whole period).
  /// </summary>
  public class ProjectionStats
  {
    public string TimeslotID { get; set; }
    public List<ProjectionStat> Total { get; set; }
  }
}
