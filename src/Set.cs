/*
 * Set extends BaseSet with a tuning set's definition, schedule, generations and search times. Its
 * read-only properties derive display values from Info, SearchTime, Best and SQLCounters, falling
 * back to TOracleCommon.DEFAULT_DATETIME or DEFAULT_NUMBER when the source object is null. Sets
 * compare and hash by ID alone. Error combines ErrorMessage with a message derived from State.
 */
using System;
using System.Collections.Generic;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
    public class Set : BaseSet
    {
        private int FNumberOfTableToRecommendIndexes = 0;   
        private SetState FState;
        /// <summary>
        /// `new` hides the BaseSet members of the same name, so code that holds the object as a
        /// BaseSet reads the base fields, not these two.
        /// </summary>
        public new string ScheduleUsername;
        public new string SchedulePassword;
        /// <summary>
        /// Starts at DEFAULT_NUMBER, the value this class also reports when a count is unavailable.
        /// </summary>
        public int UpdatedPlanSQLID = TOracleCommon.DEFAULT_NUMBER;
        //Definition
        public RunMode RunMode;
        public SetInfo Info;
        public Goal Goal;
        public AdvancedOption AdvancedOption;
        public WindowsSchedule Schedule;
        public StopCondition StopCondition;
        /// <summary>
        /// Source of BestGenIndexCount and BestGenSQLCount.
        /// </summary>
        public Gen Best;
        public Gens Gens;
        public WorkloadSQLs SQLs;
        public List<Datatype> Datatypes;
        public UIPersist UIPersist;
        public SearchDuration SearchDuration;
        public SearchTime SearchTime;
        public TimeslotedRefIDs TimeslotedSQLIDs;

        public int NumberOfTableToRecommendIndexes
        {
            get { return FNumberOfTableToRecommendIndexes; }
            set { FNumberOfTableToRecommendIndexes = value; }
        }

        public SetState State
        {
            get { return FState; }
            set { FState = value; }
        }
        
        public DateTime CreateTime
        {
            get
            {
                if (Info == null)
                    return TOracleCommon.DEFAULT_DATETIME;
                else
                    return Info.CreateTime;
            }
        }

        public DateTime RecentSorting
        {
            get
            {
                if (Info == null)
                    return TOracleCommon.DEFAULT_DATETIME;
                else
                    return Info.RecentSorting;
            }
        }

        /// <summary>
        /// A set RecentSorting overrides ModifiedTime. If RecentSorting is 10:00 and ModifiedTime
        /// is 09:00, the result is 10:00, and while RecentSorting is DEFAULT_DATETIME the result is
        /// 09:00.
        /// </summary>
        public DateTime ModifiedTime
        {
            get
            {
                if (Info == null)
                {
                    return TOracleCommon.DEFAULT_DATETIME;
                }
                else
                {
                    if (Info.RecentSorting != TOracleCommon.DEFAULT_DATETIME)
                        return Info.RecentSorting;
                    else
                        return Info.ModifiedTime;
                }
            }
        }

        /// <summary>
        /// Returns the later of CurrentStart and LastStart. On a tie both hold the same value, so
        /// the else branch returns it.
        /// </summary>
        public DateTime LastExecutionTime
        {
            get
            {
                if (SearchTime == null) 
                    return TOracleCommon.DEFAULT_DATETIME;
                else
                {
                    if (SearchTime.CurrentStart > SearchTime.LastStart)
                        return SearchTime.CurrentStart;
                    else
                        return SearchTime.LastStart;
                }
            }
        }

        /// <summary>
        /// Reads only LastStop; CurrentStop is not consulted.
        /// </summary>
        public DateTime LastEndTime
        {
            get
            {
                if (SearchTime == null)
                    return TOracleCommon.DEFAULT_DATETIME;
                else
                    return SearchTime.LastStop;
            }
        }

        /// <summary>
        /// DEFAULT_NUMBER whenever Best or its Counters is missing, so callers must test for it
        /// before doing arithmetic.
        /// </summary>
        public int BestGenIndexCount
        {
            get
            {
                if ((Best == null) || (Best.Counters == null))
                    return TOracleCommon.DEFAULT_NUMBER;
                else
                    return Best.Counters.Index;
            }
        }

        public int BestGenSQLCount
        {
            get
            {
                if ((Best == null) || (Best.Counters == null))
                    return TOracleCommon.DEFAULT_NUMBER;
                else
                    return Best.Counters.ImprovedSQL;
            }
        }

        /// <summary>
        /// SQLCounters is not declared in Set, so it comes from BaseSet.
        /// </summary>
        public int WorkloadSQLCount
        {
            get
            {
                if (SQLCounters == null)
                    return TOracleCommon.DEFAULT_NUMBER;
                else
                    return SQLCounters.UsedSQL;
            }
        }

        #region misc
        /// <summary>
        /// Returns a Set with only ID filled in.
        /// </summary>
        public Set IDCopy()
        {
            Set lSet = new Set();
            lSet.ID = this.ID;
            return lSet;
        }

        /// <summary>
        /// Alias for the inherited Name; both refer to the same value.
        /// </summary>
        public string ItemName
        {
            get { return Name; }
            set { Name = value; }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// True only for another Set, including subclasses, whose ID equals this one's by ==. Null
        /// or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool lEqual = false;
            if (obj is Set)
            {
                Set lSet = (Set)obj;
                if (this.ID == lSet.ID)
                    lEqual =  true;
            }
            return lEqual;
        }

        /// <summary>
        /// Hashes by ID to match Equals, so two copies with the same ID hash alike in hashed
        /// collections.
        /// </summary>
        public override int GetHashCode()
        {
            // Every Set with a null ID hashes to 0 and lands in the same bucket.
            return ID == null ? 0 : ID.GetHashCode();
        }

        public bool HasError()
        {
            return !string.IsNullOrEmpty(Error);
        }

        /// <summary>
        /// A non-empty ErrorMessage wins, and the state message is used only when ErrorMessage is
        /// empty and UIAState.IsError(State). Because a whitespace-only ErrorMessage is not empty,
        /// it blocks the state message and then trims to "", so HasError is false even in an error
        /// state.
        /// </summary>
        public string Error
        {
            get
            {
                string lError = "";
                if (!string.IsNullOrEmpty(ErrorMessage))
                {
                    lError += ErrorMessage;
                }
                if (string.IsNullOrEmpty(lError) && (UIAState.IsError(State)))
                {
                    lError = UIAString.ToStateMessage(State);
                }
                return lError.Trim();
            }
        }

        /// <summary>
        /// Yields lazily. FollowConfiguration, FollowContent and Balanced always come first, and
        /// BestTime is added when Is12cHideTimeGoal is false.
        /// </summary>
        public IEnumerable<Goal> PossibleGoals()
        {
            yield return Quest.Tuning.SQLWorkload.Goal.FollowConfiguration;
            yield return Quest.Tuning.SQLWorkload.Goal.FollowContent;
            yield return Quest.Tuning.SQLWorkload.Goal.Balanced;

            if (!Is12cHideTimeGoal())
                yield return Quest.Tuning.SQLWorkload.Goal.BestTime;
        }

        /// <summary>
        /// Returns false for every Set, so PossibleGoals currently yields all four goals.
        /// </summary>
        public bool Is12cHideTimeGoal()
        {
            return false;
        }

        /// <summary>
        /// Requires UIPersist and a known OracleMajorVersion, meaning one that is not
        /// DEFAULT_NUMBER.
        /// </summary>
        public bool CanCheckPossibleGoals()
        {
            return (UIPersist != null) && (UIPersist.OracleMajorVersion != TOracleCommon.DEFAULT_NUMBER);
        }

        #endregion
    }
}
