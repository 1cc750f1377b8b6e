/*
 * Fixed English texts, each exposed as a read-only static property. Those containing {0}, {1} or
 * {2} are composite-format patterns whose placeholders the caller fills; the others are shown as
 * they are.
 */
namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Texts of the connection layer: the privilege levels a connection reports and why a privilege is missing.
  /// </summary>
  public static class rcConnection
  {
    public static string PowerUser { get { return "Power User"; } }
    public static string LimitedUser { get { return "Limited User"; } }
    public static string NotConnected { get { return "Not connected"; } }
    public static string NotConnectedReason { get { return "The connection {0} is not open."; } }
    public static string MissingPrivilegeShort { get { return "Insufficient privileges"; } }
    /// <summary>
    /// {0} is the user, {1} the object and {2} an action. RecommendIndexes, ReadAWR and ReadSQLArea
    /// read as such endings after "to".
    /// </summary>
    public static string MissingSelect { get { return "User {0} needs SELECT on {1} (or SELECT ANY DICTIONARY) to {2}."; } }
    public static string RecommendIndexes { get { return "recommend indexes"; } }
    public static string ReadAWR { get { return "read the AWR"; } }
    public static string ReadSQLArea { get { return "read the SQL area"; } }
    /// <summary>
    /// {0} is the database and {1} its version.
    /// </summary>
    public static string AWRNeedsVersion10 { get { return "AWR needs Oracle 10g or later; database {0} is version {1}."; } }
    /// <summary>
    /// {0} is the parameter's value and {1} the database.
    /// </summary>
    public static string AWRNeedsDiagnosticsPack { get { return "AWR needs the Diagnostics Pack; CONTROL_MANAGEMENT_PACK_ACCESS is {0} on database {1}."; } }
    public static string AWRNeedsDiagnosticsPackShort { get { return "Diagnostics Pack not enabled"; } }
    public static string NoPerformanceRepository { get { return "No performance analysis repository that user {0} can read was found in database {1}."; } }
    public static string NoPerformanceRepositoryShort { get { return "No repository"; } }
    public static string ConnectCaption { get { return "Connect to Oracle"; } }
  }
}
