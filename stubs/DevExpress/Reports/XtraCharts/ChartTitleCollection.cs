// Stand-in for DevExpress XtraCharts' ChartTitleCollection: the titles of a chart.
using System.Collections;

namespace DevExpress.XtraCharts
{
  public class ChartTitleCollection : CollectionBase
  {
    public ChartTitle this[int aIndex]
    {
      get { return (ChartTitle)List[aIndex]; }
    }

    public int Add(ChartTitle aTitle)
    {
      return List.Add(aTitle);
    }

    public void AddRange(ChartTitle[] aTitles)
    {
      foreach (ChartTitle lTitle in aTitles)
        Add(lTitle);
    }
  }
}
