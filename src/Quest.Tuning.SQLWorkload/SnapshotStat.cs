using System;
using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// One snapshot (timeslot) of the workload, or one item (schema, module, action) of the SQL
  /// area, with its measures.
  /// </summary>
  public class SnapshotStat
  {
    public string ID { get; set; }
    public string Name { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
    public bool Selected { get; set; }
    public Dictionary<CriteriaGraphData, double> Values = new Dictionary<CriteriaGraphData, double>();

    public string StartTimeTextShort
    {
      get { return StartTime.ToShortTimeString(); }
    }

    public double GetValue(CriteriaGraphData aData)
    {
      double lValue;
      Values.TryGetValue(aData, out lValue);
      return lValue;
    }
  }
}
