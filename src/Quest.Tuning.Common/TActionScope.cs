namespace Quest.Tuning.Common
{
  /// <summary>
  /// Which rows of a grid an action works on.
  /// </summary>
  public enum TActionScope
  {
    /// <summary>The selected rows.</summary>
    OnlySelected,
    /// <summary>The selected rows and the current one.</summary>
    IncludeAll,
    /// <summary>The current row alone.</summary>
    OnlyCurrent
  }
}
