// Stand-in for DevExpress XtraReports' XRChart: a chart placed in a report; when printed it draws its series on
// its diagram (see ChartPainter) and raises CustomDrawSeriesPoint and CustomDrawAxisLabel.
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UI
{
  public class XRChart : XRControl, ISupportInitialize
  {
    private Diagram FDiagram;
    private SeriesBase FSeriesTemplate;

    public XRChart()
    {
      Series = new SeriesCollection();
      Titles = new ChartTitleCollection();
      Legend = new Legend();
      EmptyChartText = new EmptyChartText();
    }

    protected override SizeF DefaultSizeF
    {
      get { return new SizeF(300, 200); }
    }

    public SeriesCollection Series { get; private set; }
    public ChartTitleCollection Titles { get; private set; }
    public Legend Legend { get; private set; }
    public EmptyChartText EmptyChartText { get; private set; }
    public string AppearanceNameSerializable { get; set; }
    public object OriginalColor { get; set; }
    public bool SideBySideEqualBarWidth { get; set; }

    /// <summary>The diagram; an XY diagram is made on first use.</summary>
    public Diagram Diagram
    {
      // This stub always gives an XY diagram, made on first read even when the chart has no
      // series. In DevExpress the diagram's kind follows the views of the chart's series, and it
      // is null while the chart has no series.
      get { return FDiagram ?? (FDiagram = new XYDiagram()); }
      set { FDiagram = value; }
    }

    public Series[] SeriesSerializable
    {
      get
      {
        Series[] lResult = new Series[Series.Count];
        for (int i = 0; i < lResult.Length; i++)
          lResult[i] = Series[i];
        return lResult;
      }
      set
      {
        Series.Clear();
        if (value != null)
          Series.AddRange(value);
      }
    }

    public SeriesBase SeriesTemplate
    {
      get { return FSeriesTemplate ?? (FSeriesTemplate = new SeriesBase()); }
    }

    public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
    public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;

    protected internal override void Draw(Graphics aGraphics, RectangleF aBounds)
    {
      new ChartPainter
      {
        Sender = this, Series = Series, Diagram = Diagram, Legend = Legend, Titles = Titles, EmptyChartText = EmptyChartText,
        Font = Font, SideBySideEqualBarWidth = SideBySideEqualBarWidth,
        CustomDrawSeriesPoint = e => { if (CustomDrawSeriesPoint != null) CustomDrawSeriesPoint(this, e); },
        CustomDrawAxisLabel = e => { if (CustomDrawAxisLabel != null) CustomDrawAxisLabel(this, e); }
      }.Draw(aGraphics, aBounds);
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
