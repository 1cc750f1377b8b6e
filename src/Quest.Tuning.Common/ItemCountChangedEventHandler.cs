/*
 * Delegate type for events carrying an ItemCountChangedEventArgs.
 */
namespace Quest.Tuning.Common
{
  public delegate void ItemCountChangedEventHandler(object sender, ItemCountChangedEventArgs e);
}
