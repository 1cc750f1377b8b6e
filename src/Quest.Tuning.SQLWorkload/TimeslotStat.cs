using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// A statistic over the whole workload period (Total) and per timeslot (snapshot ID).
  /// </summary>
  public class TimeslotStat<T>
  {
    public T Total { get; set; }
    public Dictionary<string, T> Timeslots = new Dictionary<string, T>();
  }
}
