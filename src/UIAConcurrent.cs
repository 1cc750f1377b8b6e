/*
 * Registers concurrency rules through a callback supplied by the caller. AddRule makes thirteen
 * calls, one for each Processing action, from ModifyCollectCriteria through CheckLoadingGens. Each
 * call passes the action, a null status, a list of Processing values and an empty list. What a
 * rule means is up to the callback, because this class only supplies the data. Each rule gets
 * freshly created lists, so a callback that keeps them never sees a later rule's entries added to
 * an earlier rule.
 */
using System;
using System.Collections.Generic;
using Quest.Tuning.Common;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
    public static class UIAConcurrent
    {
        /// <summary>
        /// Receives one rule per call. AddRule puts the set-condition list in
        /// aActionAtConcurrentTable and the gen-condition list in aStatusAtConcurrentTable.
        /// </summary>
        public delegate void AddConcurrentRule(Object aActionToCheck, Object aStatusToCheck, List<Object> aActionAtConcurrentTable, 
            List<Object> aStatusAtConcurrentTable);

        /// <summary>
        /// A null addConcurrentRule throws NullReferenceException at the first call, before any
        /// rule is registered. Every rule passes null as aStatusToCheck and an empty gen list.
        /// </summary>
        public static void AddRule(AddConcurrentRule addConcurrentRule)
        {
            Processing lActionToCheck;
            List<Object> lSetCondition, lGenCondition;

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            // Collect and Advise, the same pair used for ManualScan.
            lActionToCheck = Processing.ModifyCollectCriteria;
            lSetCondition.Add(Processing.Collect);
            lSetCondition.Add(Processing.Advise);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            lActionToCheck = Processing.ModifyAdviseCriteria;
            lSetCondition.Add(Processing.Advise);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            // Has four entries: the two load actions plus Collect and Advise.
            lActionToCheck = Processing.CheckProgress;
            lSetCondition.Add(Processing.LoadSet);
            lSetCondition.Add(Processing.LoadGenSummary);
            lSetCondition.Add(Processing.Collect);
            lSetCondition.Add(Processing.Advise);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            // This and the next two rules each list only the processing they check: Collect,
            // Advise and Pause respectively.
            lActionToCheck = Processing.CheckCollect;
            lSetCondition.Add(Processing.Collect);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            lActionToCheck = Processing.CheckAdvise;
            lSetCondition.Add(Processing.Advise);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            lActionToCheck = Processing.CheckPause;
            lSetCondition.Add(Processing.Pause);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            lActionToCheck = Processing.ManualScan;
            lSetCondition.Add(Processing.Collect);
            lSetCondition.Add(Processing.Advise);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            // Lists only ManualScan itself.
            lActionToCheck = Processing.CheckManualScan;
            lSetCondition.Add(Processing.ManualScan);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            // Lists only the two load actions, LoadSet and LoadGenSummary.
            lActionToCheck = Processing.CheckAllowCloseSet;
            lSetCondition.Add(Processing.LoadSet);
            lSetCondition.Add(Processing.LoadGenSummary);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            // Lists four entries: Collect, Advise, Pause and ManualScan, with no load actions.
            lActionToCheck = Processing.CheckIfAskForDetachNeeded;
            lSetCondition.Add(Processing.Collect);
            lSetCondition.Add(Processing.Advise);
            lSetCondition.Add(Processing.Pause);
            lSetCondition.Add(Processing.ManualScan);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            // The longest list, six entries, covering both load actions and all four processing
            // actions.
            lActionToCheck = Processing.DeleteSet;
            lSetCondition.Add(Processing.Collect);
            lSetCondition.Add(Processing.Advise);
            lSetCondition.Add(Processing.LoadSet);
            lSetCondition.Add(Processing.LoadGenSummary);
            lSetCondition.Add(Processing.Pause);
            lSetCondition.Add(Processing.ManualScan);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            // Same as DeleteSet except that LoadGenSummary is left out.
            lActionToCheck = Processing.CheckAllowRecoverCrash;
            lSetCondition.Add(Processing.Collect);
            lSetCondition.Add(Processing.Advise);
            lSetCondition.Add(Processing.LoadSet);
            lSetCondition.Add(Processing.Pause);
            lSetCondition.Add(Processing.ManualScan);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);

            lSetCondition = new List<object>();
            lGenCondition = new List<object>();

            // Lists only LoadSet.
            lActionToCheck = Processing.CheckLoadingGens;
            lSetCondition.Add(Processing.LoadSet);
            addConcurrentRule(lActionToCheck, null, lSetCondition, lGenCondition);
        }
    }
}
