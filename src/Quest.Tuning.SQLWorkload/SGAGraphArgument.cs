namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// A request for SQL-area statistics grouped by Argument (SQLAreaSchema, SQLAreaModule or
  /// SQLAreaAction), limited to Schema for modules and actions.
  /// </summary>
  public class SGAGraphArgument
  {
    public string SetID { get; set; }
    public string ConnectionProfile { get; set; }
    public string Argument { get; set; }
    public string Schema { get; set; }
  }
}
