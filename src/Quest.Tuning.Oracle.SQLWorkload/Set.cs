namespace Quest.Tuning.Oracle.SQLWorkload
{
  /// <summary>
  /// Named only by an alias in UIAMidLvl that the module's own Set shadows; it holds nothing.
  /// </summary>
  public class Set
  {
  }
}
