namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// The user's ignore flag of a SQL. InUse and Ignore are the other spellings of None and
  /// IgnoreByUser.
  /// </summary>
  public enum UserIgnore
  {
    None,
    InUse = None,
    IgnoreByUser,
    Ignore = IgnoreByUser
  }
}
