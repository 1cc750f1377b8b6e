namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// The module a statement information page is made for; it names the page (and its file).
  /// </summary>
  public enum HTMLFilePrefix
  {
    UIA
  }
}
