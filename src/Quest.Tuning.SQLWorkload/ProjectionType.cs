namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// The measured resource a projection estimates; optimizer cost has no projection.
  /// </summary>
  public enum ProjectionType
  {
    None,
    IO,
    CPU,
    ElapsedTime
  }
}
