using System;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The breadcrumb bar's current item is now the one at Index (-1: none).
  /// </summary>
  public class SelectionChangedArgs : EventArgs
  {
    public SelectionChangedArgs(int aIndex)
    {
      Index = aIndex;
    }

    public int Index { get; private set; }
  }
}
