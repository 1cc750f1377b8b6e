namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// A SQL found by a scan or given manually. Line and Column (1-based, -1 when unknown) place
  /// it in the scanned text; REF counts its references.
  /// </summary>
  public class ScannedSQL
  {
    public string ID { get; set; }
    public bool Selected { get; set; }
    public string SQLText { get; set; }
    public int Line { get; set; }
    public int Column { get; set; }
    public int REF { get; set; }
    public string Source { get; set; }
    public string SourceType { get; set; }
    public string PathOrOwner { get; set; }
    public string FileOrObject { get; set; }
  }
}
