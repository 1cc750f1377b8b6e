namespace Quest.Tuning.Common
{
  /// <summary>
  /// File dialog settings shared by the modules.
  /// </summary>
  public static class TFileActions
  {
    /// <summary>
    /// Files the code scanner reads for SQL: scripts first (filter index 1), then program sources, text, anything.
    /// </summary>
    public const string FilterAIMScanFile =
      "SQL scripts (*.sql;*.pls;*.pks;*.pkb;*.prc;*.fnc;*.trg)|*.sql;*.pls;*.pks;*.pkb;*.prc;*.fnc;*.trg"
      + "|Program sources (*.java;*.c;*.cpp;*.h;*.cs;*.vb;*.pas;*.pc;*.cob;*.py;*.php)|*.java;*.c;*.cpp;*.h;*.cs;*.vb;*.pas;*.pc;*.cob;*.py;*.php"
      + "|Text files (*.txt)|*.txt|All files (*.*)|*.*";
  }
}
