namespace Quest.Tuning.Common
{
  public class TBaseCommon
  {
    /// <summary>
    /// The program's modules, as workflow jobs name their source.
    /// </summary>
    public enum ProductModule
    {
      UIA,
      Tune_SQL_and_PL_SQL,
      OptimizeIndexes,
      SQL_Tuning
    }
  }
}
