namespace Quest.Tuning.Common
{
  /// <summary>
  /// Commands one controller sends another through ExecuteInControllerImmediately.
  /// </summary>
  public enum WorkflowControllerCommandType
  {
    RAPtoAIControllerSet,
    OpenLab,
    SpecifyCurrentSet,
    SpecifySet,
    LoadSet
  }
}
