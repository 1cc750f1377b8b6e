using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Original and improved value of each measure (cost, I/O, CPU, elapsed time). Reduce and
  /// change values are fractions of the original: 0.25 is 25%.
  /// </summary>
  public class GoalStat
  {
    public Dictionary<Goal, double> Original = new Dictionary<Goal, double>();
    public Dictionary<Goal, double> Improved = new Dictionary<Goal, double>();

    /// <summary>
    /// The improved value; 0 when the measure is not held.
    /// </summary>
    public double GetValue(Goal aGoal)
    {
      double lValue;
      Improved.TryGetValue(aGoal, out lValue);
      return lValue;
    }

    /// <summary>
    /// (original - improved) / original; 0 when there is no original value.
    /// </summary>
    public double GetReduceValue(Goal aGoal)
    {
      double lOriginal;
      if (!Original.TryGetValue(aGoal, out lOriginal) || lOriginal == 0)
        return 0;
      return (lOriginal - GetValue(aGoal)) / lOriginal;
    }

    /// <summary>
    /// (improved - original) / original, the growth of a worse measure.
    /// </summary>
    public double GetChangeValue(Goal aGoal)
    {
      return -GetReduceValue(aGoal);
    }

    public bool IsBetter(Goal aGoal)
    {
      return GetReduceValue(aGoal) > 0;
    }

    public bool IsZero(Goal aGoal)
    {
      return GetReduceValue(aGoal) == 0;
    }
  }
}
