using System.Collections.Generic;

namespace Quest.Tuning.Common
{
  public class BreadCrumbItemCollection : List<BreadCrumbItem>
  {
    public BreadCrumbItem LastItem
    {
      get { return Count > 0 ? this[Count - 1] : null; }
    }

    /// <summary>
    /// Copies of the items, kept apart from any bar, so the trail can be stored and put back later.
    /// </summary>
    public BreadCrumbItemCollection Clone()
    {
      BreadCrumbItemCollection lCopy = new BreadCrumbItemCollection();
      foreach (BreadCrumbItem lItem in this)
        lCopy.Add(lItem.Clone());
      return lCopy;
    }
  }
}
