/*
 * Gen carries one generation's SQLs, recommended indexes, table indexes and script user data on
 * top of BaseGeneration. Update merges another Gen's non-null parts into this one. Gens keeps
 * generations keyed through IListDictionary: AddRange and Update store elements, GetLatest picks
 * one by search duration, and GetPurged finds a purged one.
 */
using System.Collections.Generic;
using Quest.Tuning.Oracle.SQLWorkload;
using Quest.Tuning.Common;
using Quest.Tuning.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
    public class Gen : BaseGeneration, IUpdate<Gen>
    {
        public WorkloadSQLs SQLs;
        public RecommendedIndexes Indexes;
        public TableIndexes TableIndexes;
        public ScriptUserData ScriptUserData;

        /// <summary>
        /// `new` hides the base IDCopy. The result has only ID set and every other field at its
        /// default, so it identifies a generation without carrying its data.
        /// </summary>
        public new Gen IDCopy()
        {
            Gen lGen = new Gen();
            lGen.ID = this.ID;
            return lGen;
        }

        /// <summary>
        /// A null aGen changes nothing, and each null part of aGen keeps the current value.
        /// Counters, Stat, ProjectionStats and DetailsPurged are not declared in Gen, so they come
        /// from BaseGeneration.
        /// </summary>
        public void Update(Gen aGen)
        {
            if (aGen != null)
            {
                if (aGen.Counters != null)
                {
                    Counters = aGen.Counters;
                }
                if (aGen.Stat != null)
                {
                    Stat = aGen.Stat;
                }
                if (aGen.Indexes != null)
                {
                    Indexes = aGen.Indexes;
                }
                if (aGen.TableIndexes != null)
                {
                    TableIndexes = aGen.TableIndexes;
                }
                if (aGen.SQLs != null)
                {
                    SQLs = aGen.SQLs;
                }
                if (aGen.ScriptUserData != null)
                {
                    ScriptUserData = aGen.ScriptUserData;
                }
                if(aGen.ProjectionStats != null)
                {
                    ProjectionStats = aGen.ProjectionStats;
                }
                // Only a true flag is copied, so Update can set DetailsPurged but never clears it.
                if (aGen.DetailsPurged)
                {
                    DetailsPurged = aGen.DetailsPurged;
                }
            }
        }
    }

    /// <summary>
    /// A RecommendedIndexes list tagged with the Schema and Table it belongs to.
    /// </summary>
    public class TableIndexes : RecommendedIndexes
    {
        public string Schema;
        public string Table;
    }

    public class Gens : IListDictionary<Gen>
    {
        /// <summary>
        /// Store gets no Found option here, so an element whose key already exists is handled by
        /// Store's default; Update asks for Found.Replace instead.
        /// </summary>
        public void AddRange(IEnumerable<Gen> eles)
        {
            foreach (Gen ele in eles)
                Store(ele);
        }

        public void Update(IEnumerable<Gen> eles)
        {
            foreach (Gen ele in eles)
                Store(ele,  Found.Replace);
        }

        /// <summary>
        /// Picks the element with the most SearchDuration ticks, not by any time stamp. Because of
        /// &gt;=, a tie goes to the later element: durations 5, 9, 9 return the third. An empty
        /// list returns null, and since the running maximum starts at 0, elements with negative
        /// ticks are never picked.
        /// </summary>
        public Gen GetLatest()
        {
            Gen lGen = null;
            long lLongestDuration = 0;
            foreach (Gen lEle in this)
            {
                if (lEle.SearchDuration.Ticks >= lLongestDuration)
                {
                    lGen = lEle;
                    lLongestDuration = lEle.SearchDuration.Ticks;
                }                
            }
            return lGen;
        }

        /// <summary>
        /// Returns the first element in enumeration order with DetailsPurged set, or null when none
        /// has it.
        /// </summary>
        public Gen GetPurged()
        {
            foreach (Gen lEle in this)
            {
                if (lEle.DetailsPurged)
                {
                    return lEle;
                }
            }
            return null;
        }
    }
}
