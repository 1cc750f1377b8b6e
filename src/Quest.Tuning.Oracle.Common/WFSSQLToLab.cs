namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Workflow job: a statement sent to the SQL lab.
  /// </summary>
  public class WFSSQLToLab
  {
    public string ConnectionProfile { get; set; }

    public string ParsingSchema { get; set; }

    public string SQLText { get; set; }

    public LabMode Mode { get; set; }
  }
}
