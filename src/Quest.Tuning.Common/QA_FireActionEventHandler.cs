namespace Quest.Tuning.Common
{
  /// <summary>
  /// A named action (e.g. "ViewDetail") asked of a grid's row.
  /// </summary>
  public delegate void QA_FireActionEventHandler(int aRowHandle, int aColumnIndex, string aAction);
}
