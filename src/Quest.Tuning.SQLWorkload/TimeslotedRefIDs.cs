using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// For each timeslot ID, the collected SQL IDs that ran in it.
  /// </summary>
  public class TimeslotedRefIDs
  {
    public Dictionary<string, List<int>> DictTimeslot { get; set; }
  }
}
