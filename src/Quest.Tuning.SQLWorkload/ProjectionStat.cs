namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Measured (Original) and projected value of one resource under the recommended indexes.
  /// </summary>
  public class ProjectionStat
  {
    public ProjectionType ProjectionType { get; set; }
    public double Original { get; set; }
    public double Project { get; set; }

    public string DisplayName
    {
      get
      {
        switch (ProjectionType)
        {
          case ProjectionType.IO: return "I/O";
          case ProjectionType.CPU: return "CPU time";
          case ProjectionType.ElapsedTime: return "Elapsed time";
        }
        return "";
      }
    }

    public string DisplayName_TempForReport
    {
      get { return DisplayName; }
    }
  }
}
