namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Topics of the help file; the value is the topic id.
  /// </summary>
  public enum HelpTopics
  {
    UIA = 1000,
    UIAHome,
    Workload_Source,
    Arrange_Workload_AWR,
    Arrange_Workload_FoglightPA,
    Arrange_Workload_Manual,
    Arrange_Workload_SGA,
    oraUIAWorkloadSQLScan,
    SqlParsingGetConnectSchema,
    OI_CollectSQLForAnalysis,
    UIP_ViewingSqlExecutionPlan,
    IndexAdvise,
    AutomatedTuningRuns,
    UIA_Index_Optimization,
    Result,
    QOTUIAGenSummary,
    QOTUIAViewindexdetail,
    Report,
    RULESETLIST_DLG,
    OracleTuneFeaturesHelpId,
    _161_AWRLicense = 161,
    _170_IMPL = 170
  }
}
