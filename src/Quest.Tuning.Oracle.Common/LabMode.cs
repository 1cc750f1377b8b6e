namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// What the SQL lab is opened for.
  /// </summary>
  public enum LabMode
  {
    Analysis,
    Baseline,
    Plan,
    Target,
    Tune
  }
}
