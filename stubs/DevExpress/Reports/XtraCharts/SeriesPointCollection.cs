// Stand-in for DevExpress XtraCharts' SeriesPointCollection: the points of a series.
using System.Collections;

namespace DevExpress.XtraCharts
{
  public class SeriesPointCollection : CollectionBase
  {
    public SeriesPoint this[int aIndex]
    {
      get { return (SeriesPoint)List[aIndex]; }
    }

    public int Add(SeriesPoint aPoint)
    {
      return List.Add(aPoint);
    }

    public void AddRange(SeriesPoint[] aPoints)
    {
      foreach (SeriesPoint lPoint in aPoints)
        Add(lPoint);
    }

    public void Remove(SeriesPoint aPoint)
    {
      List.Remove(aPoint);
    }
  }
}
