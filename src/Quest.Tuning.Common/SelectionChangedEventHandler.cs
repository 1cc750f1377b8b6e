/*
 * Declares the handler type that receives SelectionChangedArgs along with the sender.
 */
namespace Quest.Tuning.Common
{
  public delegate void SelectionChangedEventHandler(object sender, SelectionChangedArgs e);
}
