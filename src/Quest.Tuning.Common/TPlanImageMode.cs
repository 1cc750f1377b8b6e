namespace Quest.Tuning.Common
{
  /// <summary>
  /// How a plan is shown in print: drawn as a tree (Default, Tooltip adds each step's predicates), as indented
  /// text, or as the DBMS_XPLAN text at one of its levels.
  /// </summary>
  public enum TPlanImageMode
  {
    Default,
    Text,
    Tooltip,
    DBMSXPlanBasic,
    DBMSXPlanTypical,
    DBMSXPlanSerial,
    DBMSXPlanAll,
    DBMSXPlanAllStats,
    DBMSXPlanAdvanced
  }
}
