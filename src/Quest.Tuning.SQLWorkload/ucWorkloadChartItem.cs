using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// The SQL area chart: the workload of each schema, module or action (the largest MaxNumOfSeries by elapsed
  /// time, the chosen one always among them); one item is chosen by clicking it.
  /// </summary>
  public class ucWorkloadChartItem : ucWorkloadChartBase
  {
    private readonly BarChart FChart = new BarChart { Dock = DockStyle.Fill };
    private List<SnapshotStat> FData;
    private string FSelected;
    private string FTitle = string.Empty;
    private bool FShowChart = true;

    public ucWorkloadChartItem()
    {
      FMaxNumOfSeries = 10;
      Controls.Add(FChart);
      FChart.LabelOf = s => s.Name ?? s.ID;
      FChart.NameOf = FieldName;
      FChart.ToolTipOf = s => ToolTipText(s, true);
      FChart.ItemClicked += s =>
      {
        SetSelectedData(s.ID);
        RaiseSelectionChanged();
      };
      RefreshCharts();
    }

    /// <summary>
    /// Whether the chart can be drawn (the SQL area statistics need Oracle 10g or later).
    /// </summary>
    public void ShowChart(bool aShow)
    {
      FShowChart = aShow;
      RefreshCharts();
    }

    public void PopulateWorkloadChart(ChartDataType aType, List<SnapshotStat> aData, string aTitle)
    {
      FTitle = aTitle ?? string.Empty;
      FChart.Title = FTitle;
      SetDataFromQuery(aData);
    }

    /// <summary>
    /// The items saved with the criteria; the chosen one stays chosen.
    /// </summary>
    public void SetDataFromCriteria(SQLAreaStats aStats, object aUnused)
    {
      SnapshotStat lSelected = aStats == null ? null : aStats.FirstOrDefault(s => s.Selected);
      FSelected = lSelected == null ? null : lSelected.ID;
      SetDataFromQuery(aStats);
    }

    public void SetDataFromQuery(List<SnapshotStat> aData)
    {
      FData = aData;
      SetSelectedData(FSelected);
    }

    /// <summary>
    /// Chooses the item with that ID (null: none).
    /// </summary>
    public void SetSelectedData(string aID)
    {
      FSelected = aID;
      if (FData != null)
      {
        FData.ForEach(s => s.Selected = aID != null && string.Equals(s.ID, aID, System.StringComparison.OrdinalIgnoreCase));
      }
      RefreshCharts();
    }

    public string GetSelection()
    {
      return FSelected;
    }

    /// <summary>
    /// The items held (their choice in Selected); empty when none.
    /// </summary>
    public List<SnapshotStat> GetData()
    {
      return FData ?? new List<SnapshotStat>();
    }

    public void ClearChart(ChartDataMatchType aType)
    {
      if (aType != ChartDataMatchType.IdenticalToTotalView)
      {
        FData = null;
      }
      RefreshCharts();
    }

    public void ClearData()
    {
      FData = null;
      FSelected = null;
      RefreshCharts();
    }

    /// <summary>
    /// Sets the title (aHighlighted: drawn as a warning).
    /// </summary>
    public void SetChartMainTitle(string aTitle, bool aHighlighted = false)
    {
      FChart.Title = aTitle ?? string.Empty;
      FChart.TitleHighlighted = aHighlighted;
      FChart.Invalidate();
    }

    public void SetChartTitleLoaded(ChartDataMatchType aType)
    {
      SetChartMainTitle(FTitle);
    }

    protected override void RefreshCharts()
    {
      if (FChart == null)
      {
        return;
      }
      List<SnapshotStat> lShown = FData;
      if (FData != null && FData.Count > FMaxNumOfSeries)
      {
        HashSet<SnapshotStat> lLargest = new HashSet<SnapshotStat>(FData.OrderByDescending(s => s.Selected).ThenByDescending(s => s.GetValue(CriteriaGraphData.ElapsedTime)).Take(FMaxNumOfSeries));
        lShown = FData.Where(lLargest.Contains).ToList();
      }
      FChart.Data = FShowChart ? lShown : null;
      FChart.Series = FSeries.ToList();
      FChart.Clickable = CanClickChart;
      FChart.Message = !FShowChart ? "The SQL area chart needs a connection to Oracle 10g or later."
        : !FHasConnection ? "Connect to a database you can collect from to see its SQL area." : FData == null ? "No statistics are loaded." : "The SQL area holds no statements here.";
      FChart.Invalidate();
    }
  }
}
