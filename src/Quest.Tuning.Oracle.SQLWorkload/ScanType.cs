namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// What a scan reads: the clipboard, a file, or a database object's source (DB and DBObject
  /// are both used for the latter).
  /// </summary>
  public enum ScanType
  {
    Clipboard,
    File,
    DB,
    DBObject
  }
}
