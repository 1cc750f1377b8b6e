namespace Quest.Tuning.Common
{
  /// <summary>
  /// Addresses of the controllers messages are routed to (see TWinBaseController.ExecuteInControllerImmediately).
  /// </summary>
  public enum TMessageLocation
  {
    IDForUIAUI,
    IDForPlanAIController,
    IDForMainController,
    IDForSQLLabController,
    IDForQueueController,
    IDFormInspector
  }
}
