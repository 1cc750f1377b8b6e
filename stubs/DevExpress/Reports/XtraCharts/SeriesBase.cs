// Stand-in for DevExpress XtraCharts' SeriesBase: how a series looks (its view) and how its point labels read.
namespace DevExpress.XtraCharts
{
  public class SeriesBase
  {
    private SeriesLabelBase FLabel;
    private SeriesViewBase FView;

    public SeriesLabelBase Label
    {
      get { return FLabel ?? (FLabel = new SideBySideBarSeriesLabel()); }
      set { FLabel = value; }
    }

    public SeriesViewBase View
    {
      get { return FView ?? (FView = new SideBySideBarSeriesView()); }
      set { FView = value; }
    }
  }
}
