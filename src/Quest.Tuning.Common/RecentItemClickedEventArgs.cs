using System;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The item of a recent or opened list that was clicked (or is to be deleted/closed).
  /// </summary>
  public class RecentItemClickedEventArgs : EventArgs
  {
    public RecentItemClickedEventArgs(object aItem)
    {
      Item = aItem;
    }

    public object Item { get; private set; }
  }
}
