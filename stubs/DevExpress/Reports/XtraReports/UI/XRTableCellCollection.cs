// Stand-in for DevExpress XtraReports' XRTableCellCollection: the cells of a table row.
namespace DevExpress.XtraReports.UI
{
  public class XRTableCellCollection : XRControlCollection
  {
    public XRTableCellCollection(XRControl aOwner) : base(aOwner)
    {
    }

    public new XRTableCell this[int aIndex]
    {
      get { return (XRTableCell)base[aIndex]; }
    }

    public void AddRange(XRTableCell[] aCells)
    {
      foreach (XRTableCell lCell in aCells)
        Add(lCell);
    }
  }
}
