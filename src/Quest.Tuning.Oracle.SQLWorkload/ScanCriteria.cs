namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// What one scan reads and with which options. FilterIndex is the file dialog filter the user
  /// picked (1 = SQL scripts).
  /// </summary>
  public class ScanCriteria
  {
    public ScanType Type { get; set; }
    public string FileName { get; set; }
    public int FilterIndex { get; set; }
    public string DBObjType { get; set; }
    public string DBObjSchema { get; set; }
    public string DBObjName { get; set; }
    public ScanOptions Options { get; set; }

    public static ScanCriteria NewClipboard()
    {
      ScanCriteria lCriteria = new ScanCriteria();
      lCriteria.Type = ScanType.Clipboard;
      return lCriteria;
    }

    public static ScanCriteria NewFile(string aFileName, int aFilterIndex)
    {
      ScanCriteria lCriteria = new ScanCriteria();
      lCriteria.Type = ScanType.File;
      lCriteria.FileName = aFileName;
      lCriteria.FilterIndex = aFilterIndex;
      return lCriteria;
    }
  }
}
