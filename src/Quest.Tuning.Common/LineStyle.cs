/*
 * Enum with one member, Horizontal, whose value is 0.
 */
namespace Quest.Tuning.Common
{
  public enum LineStyle
  {
    Horizontal
  }
}
