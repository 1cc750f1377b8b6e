/*
 * Enumerates set states grouped by the SC, TL, IC and GA prefixes. Each group has filling,
 * pausing, paused and error forms, plus a StillScheduling error variant. Three further error
 * states are listed after the GA group. Numbers follow position, from None at zero.
 */
namespace Quest.Tuning.Oracle.UIA
{
    public enum SetState
    {
        None,
        SetupSource,
        SetupCriteria,
        SCErrorFillingSQL,
        SCFillingSQL,
        SCAbortingSQL,
        SCAbortedSQL,
        SCRestarted,
        SCResettingCollect,
        SCResettingResult,
        SCErrorResetCollect,
        SCErrorResetResult,
        SCAllFilled,
        SCFillingPlan,
        SCPausedPlan,
        SCPausingPlan,
        SCErrorFillingPlan,
        SCScheduled,
        SCErrorFillingPlanStillScheduling,
        TLAllFilled,
        TLFillingTable,
        TLPausedTable,
        TLPausingTable,
        TLErrorFillingTable,
        TLErrorFillingTableStillScheduling,
        ICAllFilled,
        ICFillingIndexCandidates,
        ICPausedIndexCandidates,
        ICPausingIndexCandidates,
        ICErrorFillingIndexCandidates,
        ICErrorFillingIndexCandidatesStillScheduling,
        GAFillingIndexes,
        GAPausedIndexes,
        GAPausingIndexes,
        GAErrorFillingIndexes,
        GAErrorFillingIndexesStillScheduling,
        SCNoSQLError,
        SCFilledAimedSQLError,
        TLPartialFillingError,
    }
}
