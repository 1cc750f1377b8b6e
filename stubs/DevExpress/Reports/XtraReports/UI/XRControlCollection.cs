// Stand-in for DevExpress XtraReports' XRControlCollection: the child controls of a report control, in order.
using System;
using System.Collections;

namespace DevExpress.XtraReports.UI
{
  public class XRControlCollection : CollectionBase
  {
    private readonly XRControl FOwner;

    public XRControlCollection(XRControl aOwner)
    {
      FOwner = aOwner;
    }

    public XRControl Owner
    {
      get { return FOwner; }
    }

    public XRControl this[int aIndex]
    {
      get { return (XRControl)List[aIndex]; }
    }

    public XRControl this[string aName]
    {
      get
      {
        foreach (XRControl lControl in List)
          if (lControl.Name == aName)
            return lControl;
        return null;
      }
    }

    public int Add(XRControl aControl)
    {
      return List.Add(aControl);
    }

    public void AddRange(XRControl[] aControls)
    {
      foreach (XRControl lControl in aControls)
        Add(lControl);
    }

    public void Remove(XRControl aControl)
    {
      List.Remove(aControl);
    }

    public bool Contains(XRControl aControl)
    {
      return List.Contains(aControl);
    }

    public int IndexOf(XRControl aControl)
    {
      return List.IndexOf(aControl);
    }

    public void SetChildIndex(XRControl aControl, int aIndex)
    {
      int lOld = InnerList.IndexOf(aControl);
      if (lOld < 0)
        return;
      InnerList.RemoveAt(lOld);
      InnerList.Insert(Math.Max(0, Math.Min(aIndex, InnerList.Count)), aControl);
    }

    public XRControl[] ToArray()
    {
      XRControl[] lResult = new XRControl[Count];
      InnerList.CopyTo(lResult);
      return lResult;
    }

    protected override void OnValidate(object aValue)
    {
      if (!(aValue is XRControl))
        throw new ArgumentException("Only report controls can be added.");
    }

    protected override void OnInsert(int aIndex, object aValue)
    {
      XRControl lControl = (XRControl)aValue;
      if (lControl.Parent != null && lControl.Parent != FOwner)
        lControl.Parent.Controls.Remove(lControl);
    }

    protected override void OnInsertComplete(int aIndex, object aValue)
    {
      ((XRControl)aValue).Parent = FOwner;
    }

    protected override void OnRemoveComplete(int aIndex, object aValue)
    {
      ((XRControl)aValue).Parent = null;
    }

    protected override void OnClear()
    {
      foreach (XRControl lControl in InnerList)
        lControl.Parent = null;
    }
  }
}
