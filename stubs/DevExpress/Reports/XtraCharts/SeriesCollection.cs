// Stand-in for DevExpress XtraCharts' SeriesCollection: the series of a chart, in drawing order.
using System.Collections;

namespace DevExpress.XtraCharts
{
  public class SeriesCollection : CollectionBase
  {
    public Series this[int aIndex]
    {
      get { return (Series)List[aIndex]; }
    }

    public Series this[string aName]
    {
      get
      {
        foreach (Series lSeries in List)
          if (lSeries.Name == aName)
            return lSeries;
        return null;
      }
    }

    public int Add(Series aSeries)
    {
      return List.Add(aSeries);
    }

    public void AddRange(Series[] aSeries)
    {
      foreach (Series lSeries in aSeries)
        Add(lSeries);
    }

    public void Remove(Series aSeries)
    {
      List.Remove(aSeries);
    }
  }
}
