using System;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// An item was put on the breadcrumb bar at Index.
  /// </summary>
  public class ItemAddedArgs : EventArgs
  {
    public ItemAddedArgs(AddItemAction aAction, int aIndex)
    {
      Action = aAction;
      Index = aIndex;
    }

    public AddItemAction Action { get; private set; }
    public int Index { get; private set; }
  }
}
