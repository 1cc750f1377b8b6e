using System;
using System.Collections.Generic;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// One generation (result) of an index search: when and under which goal it was found, how
  /// much it improves each measure (Stat: original vs improved, in total and per timeslot) and
  /// its counters.
  /// </summary>
  public class BaseGeneration : UniqueID
  {
    public GenCounters Counters { get; set; }
    public TimeslotStat<GoalStat> Stat { get; set; }
    public Goal Goal { get; set; }
    public DateTime ResultTime { get; set; }
    /// <summary>How far into the search this generation was found.</summary>
    public TimeSpan SearchDuration { get; set; }
    public bool DetailsPurged { get; set; }
    public DateTime LastReviewedTime { get; set; }
    public List<ProjectionStats> ProjectionStats { get; set; }
    /// <summary>Stat converted to projections; filled by the UI on first use.</summary>
    public List<ProjectionStats> PlanStatAsProjection { get; set; }

    /// <summary>
    /// The user has viewed the generation once a review time is known.
    /// </summary>
    public bool Reviewed
    {
      get { return LastReviewedTime != DateTime.MinValue && LastReviewedTime != SQLWorkloadXML.ZeroDateTime; }
    }

    /// <summary>
    /// The improvement under the generation's own goal, as a fraction.
    /// </summary>
    public double Improvement
    {
      get { return GetReduceValue(Goal); }
    }

    public double GetReduceValue(Goal aGoal)
    {
      if (Stat == null || Stat.Total == null)
        return 0;
      return Stat.Total.GetReduceValue(aGoal);
    }

    public string DisplayName()
    {
      return "Result " + ID;
    }

    public BaseGeneration IDCopy()
    {
      BaseGeneration lGen = new BaseGeneration();
      lGen.ID = ID;
      return lGen;
    }
  }
}
