/*
 * Names controller actions. With no explicit values, the first member, PromptQuit, is zero, so a
 * default ControllerAction reads as PromptQuit rather than a none value.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public enum ControllerAction
    {
        PromptQuit,
        UpdateSetName,
        UpdateSetState,
        UpdateSetRunMode,
        UpdateConnectionProfile,
        UpdateNumOfTable,
        FocusSet,
        DeleteSetSQLs,
        UpdateSQLCounters,
        UpdateSearchTime,
        NewSet_QAIT,
        CheckIfAllowDistachUI,
        DetachUI,
        PrepareUIAndLinkUpEngine,
        CheckIfAnyOtherActiveSession,
        NewSetForWorkflow,
        CloseAllOpenedSet,
        UpdateSetID,
        UpdateErrorMessage,
        PutEndPage,
        UpdatePhase,
        PutGenPage,
        PutAdvicePage,
        UpdateIndexSQLInCurrentGen
    }
}
