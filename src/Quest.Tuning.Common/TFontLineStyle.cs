namespace Quest.Tuning.Common
{
  /// <summary>
  /// Whether a link's text is underlined while the pointer is not over it.
  /// </summary>
  public enum TFontLineStyle
  {
    None,
    Underline
  }
}
