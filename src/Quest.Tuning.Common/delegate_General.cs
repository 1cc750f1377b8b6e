/*
 * Declares a parameterless callback type that returns nothing.
 */
namespace Quest.Tuning.Common
{
  public delegate void delegate_General();
}
