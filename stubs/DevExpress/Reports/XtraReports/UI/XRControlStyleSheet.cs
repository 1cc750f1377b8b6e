// Stand-in for DevExpress XtraReports' XRControlStyleSheet: a report's named styles.
using System.Collections;

namespace DevExpress.XtraReports.UI
{
  public class XRControlStyleSheet : CollectionBase
  {
    public XRControlStyle this[int aIndex]
    {
      get { return (XRControlStyle)List[aIndex]; }
    }

    public XRControlStyle this[string aName]
    {
      get
      {
        foreach (XRControlStyle lStyle in List)
          if (lStyle.Name == aName)
            return lStyle;
        return null;
      }
    }

    public int Add(XRControlStyle aStyle)
    {
      return List.Add(aStyle);
    }

    public void AddRange(XRControlStyle[] aStyles)
    {
      foreach (XRControlStyle lStyle in aStyles)
        Add(lStyle);
    }
  }
}
