/*
 * Column orders coNone, coASC and coDESC; coNone is zero, the default.
 */
namespace Quest.Tuning.SQLWorkload
{
  public enum TColumnOrder
  {
    coNone,
    coASC,
    coDESC
  }
}
