namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// Validation state of a collected SQL; the engine sends the names.
  /// </summary>
  public enum SQLState
  {
    NotValidated,
    ReadyForValidation,
    Valid,
    ValidWithConversion,
    Invalid,
    HasPlan,
    Completed,
    Accepted,
    Adviced,
    Deleted
  }
}
