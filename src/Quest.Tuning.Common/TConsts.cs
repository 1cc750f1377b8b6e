/*
 * Holds named constants that code across this namespace can share.
 */
namespace Quest.Tuning.Common
{
  public static class TConsts
  {
    public const string EMPTY_STRING = "";
  }
}
