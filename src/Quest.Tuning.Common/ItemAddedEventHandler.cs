/*
 * Delegate type for events carrying an ItemAddedArgs.
 */
namespace Quest.Tuning.Common
{
  public delegate void ItemAddedEventHandler(object sender, ItemAddedArgs e);
}
