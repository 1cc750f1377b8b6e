/*
 * Enumerates commands by name with None at zero and no explicit values, so each member's number is
 * its position; for example, NewSet is 1 and ResetCollect is 17. The trailing comma after
 * ComputeDeadEnds is allowed in C# and adds no member.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public enum UIACommand
    {
        None,
        NewSet,
        LoadSet,
        StartCollect,
        GetCriteriaValueList,
        GetCriteriaKeyValueList,
        GetDayWorkload,
        GetAWRSummary,
        GetSGAGraph,
        ModifyCollectCriteria,
        ModifySetName,
        DeleteSet,
        LoadSetList,
        Pause,
        Resume,
        GetSQLDetails,
        IgnoreSQLs,
        ResetCollect,
        ResetResult,
        Scan,
        ModifyAdviseCriteria,
        LoadGenSummary,
        LoadGenSQLDetail,
        SetSchedule,
        UIReady,
        Linkup,
        GetDDL,
        StartIndex,
        StartSchedule,
        SchedulerStartIndex,
        WorkflowToAnalyzeImpact,
        WorkflowToSQLLab,
        WorkflowToQueue,
        WorkflowToInspector,
        GetTablespaceList,
        SaveGenUserData,
        LoadGenUserData,
        OpenLab,
        StopSchedule,
        ClearVirtualIndex,
        SaveUserData,
        CreateWorkload,
        LoadWorkload,
        ReCreateWorkload,
        StartAdvise,
        CollectSQLCounters,
        ComputeDeadEnds,

    }
}
