// Stand-in for DevExpress XtraCharts' Series: a named list of points drawn with one view (bars here).
using System.ComponentModel;

namespace DevExpress.XtraCharts
{
  public class Series : SeriesBase, ISupportInitialize
  {
    private string FLegendText;

    public Series()
    {
      Points = new SeriesPointCollection();
      Visible = true;
    }

    public Series(string aName) : this()
    {
      Name = aName;
    }

    public string Name { get; set; }
    public bool Visible { get; set; }
    public SeriesPointCollection Points { get; private set; }

    /// <summary>The series' text in the legend; the name when not set.</summary>
    public string LegendText
    {
      get { return string.IsNullOrEmpty(FLegendText) ? Name : FLegendText; }
      set { FLegendText = value; }
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }
  }
}
