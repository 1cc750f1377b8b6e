/*
 * Keeps per-index custom values keyed by index ID: AddIndexCustomValue stores a trimmed copy,
 * GetIndexCustomValue looks it up, and EnumerableIndexes lists them.
 */
using System.Collections.Generic;
using Quest.Tuning.Oracle.SQLWorkload;

namespace Quest.Tuning.Oracle.UIA
{
    public class ScriptUserData
    {
        private Dictionary<string, RecommendedIndex> CustomizedIndexes = new Dictionary<string, RecommendedIndex>();

        /// <summary>
        /// Yields lazily from the live dictionary, so adding an index while a caller is still
        /// enumerating throws InvalidOperationException.
        /// </summary>
        public IEnumerable<RecommendedIndex> EnumerableIndexes()
        {
            foreach (RecommendedIndex x in CustomizedIndexes.Values)
            {
                yield return x;
            }
        }

        /// <summary>
        /// Stores a new object holding only ID, Name, Schema and Tablespace. Later changes to
        /// aIndex do not reach it, and a second call with the same ID overwrites the first.
        /// </summary>
        public void AddIndexCustomValue(RecommendedIndex aIndex)
        {
            RecommendedIndex lCustomizedIndex = new RecommendedIndex();
            lCustomizedIndex.ID = aIndex.ID;
            lCustomizedIndex.Name = aIndex.Name;
            lCustomizedIndex.Schema = aIndex.Schema;
            lCustomizedIndex.Tablespace = aIndex.Tablespace;
            CustomizedIndexes[lCustomizedIndex.ID] = lCustomizedIndex;
        }
        
        /// <summary>
        /// Returns null when ID is unknown, because TryGetValue leaves the out value at its
        /// default.
        /// </summary>
        public RecommendedIndex GetIndexCustomValue(string ID)
        {
            RecommendedIndex lCustomizedIndex;
            CustomizedIndexes.TryGetValue(ID, out lCustomizedIndex);
            return lCustomizedIndex;
        }
    }
}
