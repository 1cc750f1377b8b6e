/*
 * Carries the clicked RecentHeadButton, set once in the constructor.
 */
using System;

namespace Quest.Tuning.Common
{
  public class ButtonClickedEventArgs : EventArgs
  {
    public ButtonClickedEventArgs(RecentHeadButton aButton)
    {
      Button = aButton;
    }

    public RecentHeadButton Button { get; private set; }
  }
}
