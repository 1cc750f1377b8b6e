/*
 * Classifies a SetState into stages of a set's life, namely setup, collect (SC states), advise
 * (TL, IC and GA states), errors and scheduling, as pure predicates with no shared state. The
 * groups overlap, and several predicates are built from others, so changing one membership list
 * can shift the answer of every predicate that calls it.
 */
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA {

    public static class UIAState {
        /// <summary> Process Stage 則加工和顯示要作為 Warn，在此之前一定要有 Collect or Finding 
        /// </summary>
        public static bool IsProcessStage(SetState state) {
            // SCAbortedSQL, SCPausingPlan and SCScheduled appear only here, because the
            // can-start-process check lacks them; SCAllFilled is also covered by that check.
            if (state == SetState.SCAbortedSQL
            || state == SetState.SCAllFilled
            || state == SetState.SCPausingPlan
            || state == SetState.SCScheduled) {
                return true;
            }

            // Any collect error, any advise state, or a collect state from which processing can
            // start also counts, so SCPausedPlan and SCRestarted are the only collect states left
            // out.
            return IsCollectStageCanStartProcess(state) || IsCollectStageError(state) || IsAdviseStage(state);
        }

        /// <summary> 可以開始 process 的 state </summary>
        public static bool IsCollectStageCanStartProcess(SetState state) {
            return state == SetState.SCFillingSQL
                || state == SetState.SCAbortingSQL
                || state == SetState.SCAllFilled
                || state == SetState.SCFillingPlan
                || state == SetState.SCErrorFillingSQL;
        }

        /// <summary> also includes process preparing state </summary>
        public static bool IsProcessWorking(SetState state) {
            // The advising group includes the three StillScheduling advise error states, so those
            // read as working too.
            return state == SetState.SCFillingSQL || state == SetState.SCFillingPlan || IsAdviseStageAdvising(state);
        }

        /// <summary> 在 collect 下的 error state </summary>
        public static bool IsCollectStageError(SetState state) {
            if (state == SetState.SCErrorFillingSQL
            || state == SetState.SCErrorFillingPlan
            || state == SetState.SCErrorFillingPlanStillScheduling) {
                return true;
            }
            return false;
        }

        public static bool IsCollectStage(SetState state) {
            // Checked first so the three collect errors count as collect stage; SCResettingCollect
            // and the reset errors are not in either list, so they return false.
            if (IsCollectStageError(state)) {
                return true;
            }

            return state == SetState.SCFillingSQL
                || state == SetState.SCAbortingSQL
                || state == SetState.SCAbortedSQL
                || state == SetState.SCRestarted
                || state == SetState.SCAllFilled
                || state == SetState.SCFillingPlan
                || state == SetState.SCPausedPlan
                || state == SetState.SCPausingPlan
                || state == SetState.SCScheduled;
        }

        public static bool IsSetupStage(SetState state) {
            // The two setup states and the two resetting states count as setup; the resetting
            // error forms fall under IsError and not here.
            if (state == SetState.SetupSource || state == SetState.SetupCriteria
            || state == SetState.SCResettingCollect || state == SetState.SCResettingResult) {
                return true;
            }

            return false;
        }

        public static bool IsAdviseStage(SetState state) {
            // The advising, stopped and pausing groups share no state, so each advise state
            // matches exactly one of them.
            return IsAdviseStageAdvising(state) || IsAdviseStageStopped(state) || IsAdviseStagePausing(state);
        }

        public static bool IsAdviseStageAdvising(SetState state) {
            // Error states that are still scheduling count as advising, while the plain error
            // states fall under IsAdviseStageStopped.
            return state == SetState.TLAllFilled || state == SetState.TLFillingTable || state == SetState.TLErrorFillingTableStillScheduling
            || state == SetState.ICAllFilled || state == SetState.ICFillingIndexCandidates || state == SetState.ICErrorFillingIndexCandidatesStillScheduling
            || state == SetState.GAFillingIndexes || state == SetState.GAErrorFillingIndexesStillScheduling;
        }

        public static bool IsAdviseStageStopped(SetState state) {
            return state == SetState.TLPausedTable || state == SetState.TLErrorFillingTable
            || state == SetState.ICPausedIndexCandidates || state == SetState.ICErrorFillingIndexCandidates
            || state == SetState.GAPausedIndexes || state == SetState.GAErrorFillingIndexes;
        }

        /// <summary> 此時多半在等 filling table 或 index candidate 停下 </summary>
        public static bool IsAdviseStagePausing(SetState state) {
            return state == SetState.TLPausingTable || state == SetState.ICPausingIndexCandidates || state == SetState.GAPausingIndexes;
        }

        public static bool IsAdviseStageScheduling(SetState state) {
            // Also true for SCScheduled and SCErrorFillingPlanStillScheduling, which are collect
            // states, so a true result does not imply IsAdviseStage.
            return state == SetState.SCScheduled
                || state == SetState.SCErrorFillingPlanStillScheduling
                || state == SetState.TLErrorFillingTableStillScheduling
                || state == SetState.ICErrorFillingIndexCandidatesStillScheduling
                || state == SetState.GAErrorFillingIndexesStillScheduling;
        }

        /// <summary>在有collect sql, plan完的狀態下都可以refresh plan</summary>
        public static bool CanRefreshAllPlan(SetState state) {
            // SCErrorFillingPlanStillScheduling returns false here, even though it is also a
            // plan-filling error.
            if (state == SetState.SCPausedPlan || state == SetState.SCErrorFillingPlan) {
                return true;
            }
            return false;
        }

        public static bool IsError(SetState state) {
            // Every error state used by the other predicates is here, together with
            // SCErrorResetCollect and SCErrorResetResult, which no stage predicate includes.
            return state == SetState.SCErrorFillingSQL
            || state == SetState.SCErrorResetCollect
            || state == SetState.SCErrorResetResult
            || state == SetState.SCErrorFillingPlan
            || state == SetState.SCErrorFillingPlanStillScheduling
            || state == SetState.TLErrorFillingTable
            || state == SetState.TLErrorFillingTableStillScheduling
            || state == SetState.ICErrorFillingIndexCandidates
            || state == SetState.ICErrorFillingIndexCandidatesStillScheduling
            || state == SetState.GAErrorFillingIndexes
            || state == SetState.GAErrorFillingIndexesStillScheduling;
        }

        /// <summary>包括 working 和 pause</summary>
        public static bool IsGAStage(SetState state) {
            // SCScheduled is the only collect state that counts, so a set waiting on its schedule
            // is already treated as GA stage.
            if (state == SetState.SCScheduled || IsAdviseStage(state)) {
                return true;
            }

            return false;
        }
    }
}
