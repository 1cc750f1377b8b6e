// Stand-in for DevExpress XtraReports' XRTableRowCollection: the rows of a table.
namespace DevExpress.XtraReports.UI
{
  public class XRTableRowCollection : XRControlCollection
  {
    public XRTableRowCollection(XRControl aOwner) : base(aOwner)
    {
    }

    public new XRTableRow this[int aIndex]
    {
      get { return (XRTableRow)base[aIndex]; }
    }

    public void AddRange(XRTableRow[] aRows)
    {
      foreach (XRTableRow lRow in aRows)
        Add(lRow);
    }
  }
}
