using System;
using System.Collections;
using System.Collections.Generic;

namespace Quest.Tuning.SQLWorkload
{
  public static class SQLWorkloadUtil
  {
    /// <summary>
    /// The goals in the order they are listed and charted.
    /// </summary>
    private static readonly Goal[] FOrderedGoals = { Goal.Cost, Goal.ElapsedTime, Goal.CPU, Goal.IO };

    public static int GetElementCount(IEnumerable aList)
    {
      int lCount = 0;
      if (aList != null)
      {
        foreach (object lItem in aList)
          lCount++;
      }
      return lCount;
    }

    /// <summary>
    /// The goals aGoals yields, or every goal when it is null.
    /// </summary>
    public static IEnumerable<Goal> GoalList(Func<IEnumerable<Goal>> aGoals)
    {
      return aGoals != null ? aGoals() : FOrderedGoals;
    }

    /// <summary>
    /// The goals aGoals yields (every goal when null), in the fixed goal order.
    /// </summary>
    public static IEnumerable<Goal> OrderedGoalList(Func<IEnumerable<Goal>> aGoals = null)
    {
      List<Goal> lAllowed = new List<Goal>(GoalList(aGoals));
      foreach (Goal lGoal in FOrderedGoals)
      {
        if (lAllowed.Contains(lGoal))
          yield return lGoal;
      }
    }

    /// <summary>
    /// The ordered goals other than aGoal.
    /// </summary>
    public static IEnumerable<Goal> OtherGoal(Goal aGoal, Func<IEnumerable<Goal>> aGoals = null)
    {
      foreach (Goal lGoal in OrderedGoalList(aGoals))
      {
        if (lGoal != aGoal)
          yield return lGoal;
      }
    }
  }
}
