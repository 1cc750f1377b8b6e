// Stand-in for DevExpress XtraReports' BandCollection: the bands of a report (the same list as its Controls).
namespace DevExpress.XtraReports.UI
{
  public class BandCollection : XRControlCollection
  {
    public BandCollection(XRControl aOwner) : base(aOwner)
    {
    }

    public new Band this[int aIndex]
    {
      get { return (Band)base[aIndex]; }
    }

    public void AddRange(Band[] aBands)
    {
      foreach (Band lBand in aBands)
        Add(lBand);
    }
  }
}
