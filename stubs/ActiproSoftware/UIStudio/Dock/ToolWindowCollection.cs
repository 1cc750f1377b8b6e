// Stand-in for Actipro UIStudio Dock's ToolWindowCollection: the tool windows a DockManager knows, by index or key.
using System.Collections;

namespace ActiproSoftware.UIStudio.Dock
{
  public class ToolWindowCollection : ReadOnlyCollectionBase
  {
    public ToolWindow this[int aIndex]
    {
      get { return (ToolWindow)InnerList[aIndex]; }
    }

    public ToolWindow this[string aKey]
    {
      get
      {
        foreach (ToolWindow lWindow in InnerList)
          if (lWindow.Key == aKey)
            return lWindow;
        return null;
      }
    }

    internal void Add(ToolWindow aWindow)
    {
      if (!InnerList.Contains(aWindow))
        InnerList.Add(aWindow);
    }

    internal void Remove(ToolWindow aWindow)
    {
      InnerList.Remove(aWindow);
    }
  }
}
