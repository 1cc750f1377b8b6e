/*
 * Enumerates UI-to-UI request kinds as names only, with None first at zero. Members take their
 * numbers from position, so inserting or reordering changes the value of every later member and of
 * any number already stored or cast.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public enum UIToUI
    {
        None,
        NewSet,
        ShowUI,
        SetCurrentSet,
        Collect,
        PreserveCollectCriteria,
        OpenSet,
        CanRecoverCrash,
        SetGenWithoutLoad,
        RefreshLatestGen,
        ViewGenDetailsFromGenDetail,
        CollectCriteriaStartingSource,
        IsCurrentPage,
        SyncTab,
        CurrentPageEndisable,
        /// <summary>
        /// ResetCollect is 15 here but 17 in UIACommand, so casting between the two enums does not
        /// keep the name.
        /// </summary>
        ResetCollect,
        ResetResult,
        EnDisable,
        BreadcrumbNavigate,
        GetCurrentBreadcrumbTag,
        DeleteSet,
        CheckIfAnyOtherActiveSession,
        GetConnectionForScan,
        MarkViewedGen,
        LoadingGenSummary,
        LoadGenIndexDetail,
        LoadGenSQLDetail,
        LoadGenIndexList,
        LoadGenSQLList,
        GetCurrentSetConnection,
        NotifySetDeleted,
        GetDefaultWorkloadName,
        GetIndexScriptText,
        ClearExtraColumnWhenStartCollectSQL,
        ValidateSetName,
        SetGen,
        ReturnGens,
        GenDetailPurged,
        EnsureCollectMidUIExists,
        EnsureGenDetailMidUIExists,
        EnsureAdviseMidUIExists,
        EnsureCollectCriteriaMidUIExists,
        IsSetListOpen,
        LoadGens,
        UpdateSetNameToUserDefinedWorkloadName,
        UpdateSetName,
        UpdateIndexSQLDestination,
        PauseContinue,
        UpdateNumberOfTableToRecommendIndexes
    }
}
