/*
 * Holds one workload SQL as settable properties plus a few read-only values derived from them on
 * each read. Every Improved* property goes through Reduce, which asks ImprovedPlanStat for the
 * reduction toward one goal and yields null while no improved plan statistics are set.
 * Per-execution values divide by NumOfExecutionTotal, which is zero when NumOfExecution is unset.
 */
using System.Collections.Generic;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// One SQL of a workload (ID "0".."n-1") or of a generation: its text and type, validation
  /// state and ignore flags, original and improved plans, the indexes that improve it, and its
  /// measured statistics (ActualStatList, negative = no value) and projections.
  /// </summary>
  public class WorkloadSQL : UniqueID
  {
    public WorkloadSQL()
    {
    }

    public WorkloadSQL(string aID)
    {
      ID = aID;
    }

    public string Name { get; set; }
    public string CollectedSQLID { get; set; }
    public string CollectedSQLName { get; set; }
    public string SQLText { get; set; }
    public string SQLTextShort { get; set; }
    public string SQLTextBeforeConversion { get; set; }
    public string Conversions { get; set; }
    public string Classification { get; set; }
    public TSQLStatementType SQLType { get; set; }
    public SQLState OriginalSQLStatus { get; set; }
    public UserIgnore UserIgnore { get; set; }
    public SystemIgnore SystemIgnore { get; set; }
    public string ParsedExplainPlan { get; set; }
    public string ParsedDBMSXPlan { get; set; }
    public string ImprovedExplainPlan { get; set; }
    public string ImprovedDBMSXPlan { get; set; }
    public GoalStat ImprovedPlanStat { get; set; }
    public List<string> IndexIDs { get; set; }
    public int NumIndex { get; set; }
    public TimeslotStat<double> NumOfExecution { get; set; }
    public TimeslotStat<Dictionary<string, double>> ActualStatList { get; set; }
    public Dictionary<string, object> SQLKeyList { get; set; }
    public Dictionary<string, object> SQLInfoList { get; set; }
    public ProjectionStats ProjectionStats { get; set; }

    public double NumOfExecutionTotal
    {
      // Zero when no timeslot statistics were set, which lets GetPerProjectinValue skip the
      // division.
      get { return NumOfExecution == null ? 0 : NumOfExecution.Total; }
    }

    public string OneLineSQLTextShort
    {
      // Splitting on CR, LF and tab with empty entries dropped turns each run of them into one
      // space, while ordinary spaces are kept, so "a\r\n  b" becomes "a   b".
      get { return SQLTextShort == null ? null : string.Join(" ", SQLTextShort.Split(new[] { '\r', '\n', '\t' }, System.StringSplitOptions.RemoveEmptyEntries)); }
    }

    public double? ImprovedCost
    {
      get { return Reduce(Goal.Cost); }
    }

    public double? ImprovedIO
    {
      get { return Reduce(Goal.IO); }
    }

    public double? ImprovedCPU
    {
      get { return Reduce(Goal.CPU); }
    }

    public double? ImprovedElapsedTime
    {
      get { return Reduce(Goal.ElapsedTime); }
    }

    /// <summary>
    /// A projected total divided by the executions: the value per execution.
    /// </summary>
    public double GetPerProjectinValue(double aValue)
    {
      // With no executions the value comes back unchanged instead of being divided by zero; for
      // example 300 over 3 executions gives 100.
      return NumOfExecutionTotal > 0 ? aValue / NumOfExecutionTotal : aValue;
    }

    public WorkloadSQL IDCopy()
    {
      // Only the ID is carried over; the copy's text, plans and statistics stay unset.
      return new WorkloadSQL(ID);
    }

    private double? Reduce(Goal aGoal)
    {
      return ImprovedPlanStat == null ? (double?)null : ImprovedPlanStat.GetReduceValue(aGoal);
    }
  }
}
