namespace Quest.Tuning.Common
{
  /// <summary>
  /// Where a control's layout comes from.
  /// </summary>
  public enum TLoadLayoutType
  {
    /// <summary>The layout file TLayoutSetting.LayoutFileName names (so controls can share one).</summary>
    LoadFromLayoutFile
  }
}
