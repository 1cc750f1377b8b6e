/*
 * Delegate type for events carrying a ButtonClickedEventArgs.
 */
namespace Quest.Tuning.Common
{
  public delegate void ButtonClickedEventHandler(object sender, ButtonClickedEventArgs e);
}
