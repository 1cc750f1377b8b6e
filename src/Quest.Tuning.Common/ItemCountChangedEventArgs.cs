/*
 * Carries an item count, fixed at construction, to count-change handlers.
 */
using System;

namespace Quest.Tuning.Common
{
  public class ItemCountChangedEventArgs : EventArgs
  {
    public ItemCountChangedEventArgs(int aCount)
    {
      Count = aCount;
    }

    public int Count { get; private set; }
  }
}
