/*
 * Lists database kinds; its single member Oracle is what ucExplainPlan.Init takes.
 */
namespace Quest.Tuning.Common
{
  public enum TDatabaseType
  {
    Oracle
  }
}
