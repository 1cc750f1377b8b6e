/*
 * Declares the handler type that receives a RequestChildListArgs along with its sender.
 */
namespace Quest.Tuning.Common
{
  public delegate void RequestChildListEventHandler(object sender, RequestChildListArgs e);
}
