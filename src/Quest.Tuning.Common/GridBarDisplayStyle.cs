namespace Quest.Tuning.Common
{
  /// <summary>
  /// How DevExpressGridControl.DrawImprovedBar lays out a cell's bar and its text.
  /// </summary>
  public enum GridBarDisplayStyle
  {
    /// <summary>The bar sits at the cell's right end, the text inside it.</summary>
    BarRightHost
  }
}
