namespace Quest.Tuning.Common
{
  /// <summary>
  /// How an item came onto the breadcrumb bar: restored with a stored trail (BeforeHistoryAction, it keeps its
  /// drop-down list) or added by a new navigation at the end of the history (EndOfHistoryAction).
  /// </summary>
  public enum AddItemAction
  {
    BeforeHistoryAction,
    EndOfHistoryAction
  }
}
