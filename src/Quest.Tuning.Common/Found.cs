namespace Quest.Tuning.Common
{
  /// <summary>
  /// What IListDictionary.Store does when an element with the same ID is already held.
  /// </summary>
  public enum Found
  {
    /// <summary>Merge into the held element when it is IUpdate, else replace it.</summary>
    Update,
    Replace
  }
}
