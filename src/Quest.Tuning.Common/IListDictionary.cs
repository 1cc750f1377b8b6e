using System.Collections;
using System.Collections.Generic;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A list keyed by UniqueID.ID: keeps insertion order, and a stored element replaces (or merges
  /// into) the one with the same ID in place.
  /// </summary>
  public class IListDictionary<T> : IEnumerable<T> where T : UniqueID
  {
    private readonly List<T> FList = new List<T>();
    private readonly Dictionary<string, int> FIndex = new Dictionary<string, int>();

    public int Count
    {
      get { return FList.Count; }
    }

    public T this[int aIndex]
    {
      get { return FList[aIndex]; }
    }

    /// <summary>
    /// Null when no element carries the ID.
    /// </summary>
    public T this[string aID]
    {
      get
      {
        T lItem;
        TryGetValue(aID, out lItem);
        return lItem;
      }
    }

    public bool ContainsKey(string aID)
    {
      return aID != null && FIndex.ContainsKey(aID);
    }

    public bool TryGetValue(string aID, out T aItem)
    {
      int lPos;
      if (aID != null && FIndex.TryGetValue(aID, out lPos))
      {
        aItem = FList[lPos];
        return true;
      }
      aItem = null;
      return false;
    }

    public int IndexOf(T aItem)
    {
      return FList.IndexOf(aItem);
    }

    public void Add(T aItem)
    {
      Store(aItem, Found.Replace);
    }

    public void AddRange(IEnumerable<T> aItems)
    {
      foreach (T lItem in aItems)
        Store(lItem);
    }

    public void Store(T aItem)
    {
      Store(aItem, Found.Update);
    }

    /// <summary>
    /// A new ID is appended. A known ID keeps its position: the held element is merged
    /// (Found.Update on an IUpdate element) or replaced.
    /// </summary>
    public void Store(T aItem, Found aFound)
    {
      int lPos;
      if (aItem.ID != null && FIndex.TryGetValue(aItem.ID, out lPos))
      {
        IUpdate<T> lHeld = FList[lPos] as IUpdate<T>;
        if (aFound == Found.Update && lHeld != null)
          lHeld.Update(aItem);
        else
          FList[lPos] = aItem;
      }
      else
      {
        if (aItem.ID != null)
          FIndex[aItem.ID] = FList.Count;
        FList.Add(aItem);
      }
    }

    public void Clear()
    {
      FList.Clear();
      FIndex.Clear();
    }

    public IEnumerator<T> GetEnumerator()
    {
      return FList.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return FList.GetEnumerator();
    }
  }
}
