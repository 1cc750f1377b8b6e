namespace Quest.Tuning.Common
{
  /// <summary>
  /// The areas of the program whose font the user can choose (CustomFontUtil).
  /// </summary>
  public enum CustomFontUserType
  {
    AdvAlertsLogpopup,
    General,
    Grid,
    GridFont,
    IndexOptimizationReport,
    OracleSQLText,
    PlanList,
    Text,
    TopLevel,
    UIA,
    UIAView,
    UISession
  }
}
