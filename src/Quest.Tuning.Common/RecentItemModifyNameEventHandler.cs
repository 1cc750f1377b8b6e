namespace Quest.Tuning.Common
{
  /// <summary>
  /// The user renamed aItem to aNewName in a recent list.
  /// </summary>
  public delegate void RecentItemModifyNameEventHandler(string aNewName, object aItem);
}
