/*
 * Declares the handler type for a recent-item click, receiving RecentItemClickedEventArgs.
 */
namespace Quest.Tuning.Common
{
  public delegate void RecentItemClickedEventHandler(object sender, RecentItemClickedEventArgs e);
}
