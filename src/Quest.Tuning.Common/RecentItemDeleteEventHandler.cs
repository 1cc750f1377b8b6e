/*
 * Declares the handler type for deleting a recent item; it reuses RecentItemClickedEventArgs.
 */
namespace Quest.Tuning.Common
{
  public delegate void RecentItemDeleteEventHandler(object sender, RecentItemClickedEventArgs e);
}
