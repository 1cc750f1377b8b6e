namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
  /// <summary>
  /// Whether a connection may do one thing, and if not, why (long text for tooltips, short text for labels).
  /// </summary>
  public class PrivAccess
  {
    public bool bHaveAccess { get; set; }
    public string ErrorReason { get; set; }
    public string ErrorReasonShort { get; set; }
  }
}
