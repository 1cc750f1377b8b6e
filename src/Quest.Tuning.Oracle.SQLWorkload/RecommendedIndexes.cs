/*
 * A collection of RecommendedIndex entries, with all its behavior from IListDictionary.
 */
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.SQLWorkload
{
  public class RecommendedIndexes : IListDictionary<RecommendedIndex>
  {
  }
}
