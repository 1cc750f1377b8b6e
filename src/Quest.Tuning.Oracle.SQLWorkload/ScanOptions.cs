namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// How text is scanned for SQL: skip comments and queries on DUAL, match keywords only as whole
  /// words, skip NumOfSkipChar leading characters of each line, and join lines ending in
  /// ContinChar.
  /// </summary>
  public class ScanOptions
  {
    public bool SkipComment { get; set; }
    public bool SkipDual { get; set; }
    public bool MatchKeyWord { get; set; }
    public int NumOfSkipChar { get; set; }
    public string ContinChar { get; set; }
  }
}
