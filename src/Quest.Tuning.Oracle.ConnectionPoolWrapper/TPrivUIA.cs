namespace Quest.Tuning.Oracle.ConnectionPoolWrapper
{
  /// <summary>
  /// What a connection may do for index optimization: each collect source and the recommendation itself.
  /// </summary>
  public class TPrivUIA
  {
    public PrivAccess AWR { get; set; } = new PrivAccess();
    public PrivAccess FoglightPA { get; set; } = new PrivAccess();
    public PrivAccess SGA { get; set; } = new PrivAccess();
    public PrivAccess RecommendIndex { get; set; } = new PrivAccess();
    /// <summary>
    /// DBA_HIST_SQL_SUMMARY can be read, so the AWR SQL count chart can be drawn.
    /// </summary>
    public bool AWRDBAHistSQLSummary { get; set; }
  }
}
