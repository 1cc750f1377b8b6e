using System;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The drop-down of the item at Index is about to open. A handler that sets Handled and a ChildList gives the
  /// entries; otherwise the item's own ChildList is shown.
  /// </summary>
  public class RequestChildListArgs : EventArgs
  {
    public RequestChildListArgs(int aIndex)
    {
      Index = aIndex;
    }

    public BreadCrumbItemCollection ChildList { get; set; }
    public bool Handled { get; set; }
    public int Index { get; private set; }
  }
}
