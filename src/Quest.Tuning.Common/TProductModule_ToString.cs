/*
 * Maps a ProductModule value to the text shown for it.
 */
namespace Quest.Tuning.Common
{
  public static class TProductModule_ToString
  {
    /// <summary>
    /// The module's display name.
    /// </summary>
    public static string Text(TBaseCommon.ProductModule aModule)
    {
      switch (aModule)
      {
        case TBaseCommon.ProductModule.Tune_SQL_and_PL_SQL:
          return "Tune SQL and PL/SQL";
        case TBaseCommon.ProductModule.SQL_Tuning:
          return "SQL Tuning";
        // Every value other than the two above reads as "Optimize Indexes".
        default:
          return "Optimize Indexes";
      }
    }
  }
}
