namespace Quest.Tuning.Common
{
  /// <summary>
  /// How DevExpressRichTextEdit fits its height to its text.
  /// </summary>
  public enum RichEditAutoSizeMode
  {
    /// <summary>Grows with the text, never shrinks.</summary>
    GrowOnly,
    /// <summary>Always exactly as high as the text.</summary>
    Height,
    /// <summary>Keeps its designed height; grows when the text, wrapped on a narrower width, needs more.</summary>
    KeepSizeAndStackWhenSmaller
  }
}
