namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
  /// <summary>
  /// What every module needs to know of a connection: the database's major version (19 for 19.0.0.0.0).
  /// </summary>
  public class TPrivAllModules
  {
    public int Version { get; set; }
  }
}
