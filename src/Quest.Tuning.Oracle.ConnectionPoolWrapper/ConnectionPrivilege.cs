namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
  /// <summary>
  /// The privileges of one connection, as TDBAccessHelper.GetDatabasePrivilege works them out. A new one grants nothing.
  /// </summary>
  public class ConnectionPrivilege
  {
    public TPrivAllModules PrivAllModules { get; set; } = new TPrivAllModules();
    public TPrivUIA PrivUIA { get; set; } = new TPrivUIA();
  }
}
