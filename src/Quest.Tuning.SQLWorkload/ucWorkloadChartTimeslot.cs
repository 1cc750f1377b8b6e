/*
 * Drives the day chart of snapshots: a statistics bar chart with an optional day-total layer, an
 * SQL count chart and a checkbox that turns the total on or off. Owners push data through
 * PopulateWorkloadChart, PopulateSQLCountChart or SetDataFromCriteria, and each of these ends in
 * RefreshCharts, which hands the held lists to the two charts. FSelectedIDs holds the chosen
 * snapshot IDs apart from the snapshot objects, so a reload of the filtered list gets its Selected
 * flags back. SetDate clears those IDs when the calendar day changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// The day chart of AWR or repository snapshots: the statistics chart (the filtered workload per snapshot, the
  /// day's total behind it when shown; snapshots are chosen by clicking) and, for AWR, the SQL count chart. A
  /// choice of snapshots is kept while the charts reload for the same day.
  /// </summary>
  public class ucWorkloadChartTimeslot : ucWorkloadChartBase
  {
    private readonly BarChart FStatChart = new BarChart { Dock = DockStyle.Fill };
    private readonly BarChart FSQLCountChart = new BarChart { Dock = DockStyle.Bottom, Height = 130 };
    private readonly CheckBox FTotalBox = new CheckBox { Text = "Show the day's total workload", Dock = DockStyle.Top, Height = 20 };
    private readonly HashSet<string> FSelectedIDs = new HashSet<string>();
    private List<SnapshotStat> FFiltered;
    private List<SnapshotStat> FTotal;
    private List<SnapshotStat> FSQLSummary;
    private string FStatTitle = string.Empty;
    private DateTime FDate;

    public ucWorkloadChartTimeslot()
    {
      Controls.Add(FStatChart);
      Controls.Add(FSQLCountChart);
      Controls.Add(FTotalBox);
      // Both charts label their bar groups by the snapshot's short start time, so the two charts
      // line up by snapshot.
      FStatChart.LabelOf = FSQLCountChart.LabelOf = s => s.StartTimeTextShort;
      FStatChart.NameOf = FieldName;
      FSQLCountChart.NameOf = d => FieldName(d) + (d == CriteriaGraphData.SQLCountOfScanned ? " scanned" : " captured");
      FStatChart.ToolTipOf = s => ToolTipText(s, true);
      FSQLCountChart.ToolTipOf = s => ToolTipText(s, false);
      // The series of the count chart are fixed here, while the statistics chart takes FSeries
      // from the owner on each refresh.
      FSQLCountChart.Series = new List<CriteriaGraphData> { CriteriaGraphData.SQLCountOfScanned, CriteriaGraphData.SQLCountOfSniped };
      FStatChart.ItemClicked += ToggleSnapshot;
      FTotalBox.CheckedChanged += (s, e) =>
      {
        // Calls the base method rather than the override, because the override sets
        // FTotalBox.Checked and so would lead back into this handler.
        base.ToggleShowTotal(FTotalBox.Checked);
        // When the total is turned on but has not been loaded, the owner is asked through
        // OnRefreshChart to load it.
        if (FTotalBox.Checked && FTotal == null)
        {
          RaiseRefreshChart();
        }
      };
      RefreshCharts();
    }

    private void ToggleSnapshot(SnapshotStat aSnap)
    {
      // The flag on the snapshot and its ID in FSelectedIDs are changed together, so a later
      // PopulateWorkloadChart restores the same choice.
      aSnap.Selected = !aSnap.Selected;
      if (aSnap.Selected)
      {
        FSelectedIDs.Add(aSnap.ID);
      }
      else
      {
        FSelectedIDs.Remove(aSnap.ID);
      }
      RefreshCharts();
      RaiseSelectionChanged();
    }

    /// <summary>
    /// Whether the day's total is shown (and so has to be loaded).
    /// </summary>
    public bool CanShowTotal
    {
      get { return FShowTotal; }
    }

    public override void ToggleShowTotal(bool aShow)
    {
      base.ToggleShowTotal(aShow);
      // Setting Checked to a new value raises CheckedChanged, so turning the total on here can
      // also ask the owner to load it.
      FTotalBox.Checked = aShow;
    }

    /// <summary>
    /// Whether the SQL count chart is shown (AWR only).
    /// </summary>
    public void ShowChart(bool aShow)
    {
      FSQLCountChart.Visible = aShow;
    }

    /// <summary>
    /// The day shown; another day forgets the chosen snapshots.
    /// </summary>
    public void SetDate(DateTime aDate)
    {
      // Only the calendar day is compared, so a new time on the same day keeps the chosen
      // snapshots.
      if (aDate.Date != FDate.Date)
      {
        FSelectedIDs.Clear();
      }
      FDate = aDate;
    }

    /// <summary>
    /// The snapshots saved with the criteria (with their choices) and the day's total.
    /// </summary>
    public void SetDataFromCriteria(List<SnapshotStat> aSnaps, List<SnapshotStat> aTotal)
    {
      FFiltered = aSnaps;
      FTotal = aTotal;
      FSelectedIDs.Clear();
      // The kept choice is replaced by the snapshots marked in aSnaps; a null list leaves nothing
      // chosen.
      FSelectedIDs.UnionWith((aSnaps ?? new List<SnapshotStat>()).Where(s => s.Selected).Select(s => s.ID));
      RefreshCharts();
    }

    public void PopulateWorkloadChart(ChartDataType aType, List<SnapshotStat> aSnaps, string aTitle)
    {
      if (aType == ChartDataType.Total)
      {
        // A total load replaces only FTotal and leaves the choice of snapshots as it is.
        FTotal = aSnaps;
      }
      else
      {
        FFiltered = aSnaps;
        if (aSnaps != null)
        {
          // The kept IDs are merged with the newly marked ones and then written back to every
          // snapshot. For example, kept {A} and a reload that marks B gives {A, B}, with both A
          // and B shown as chosen.
          FSelectedIDs.UnionWith(aSnaps.Where(s => s.Selected).Select(s => s.ID));
          aSnaps.ForEach(s => s.Selected = FSelectedIDs.Contains(s.ID));
        }
      }
      FStatTitle = aTitle ?? string.Empty;
      RefreshCharts();
    }

    public void PopulateSQLCountChart(List<SnapshotStat> aSnaps)
    {
      FSQLSummary = aSnaps;
      RefreshCharts();
    }

    /// <summary>
    /// Empties the chart(s) aType names (and the SQL count chart when aSQLCount); the choice of snapshots is kept.
    /// </summary>
    public void ClearChart(ChartDataMatchType aType, bool aSQLCount)
    {
      // DifferentAll clears both lists, and each Identical value clears only the list it names.
      if (aType == ChartDataMatchType.DifferentAll || aType == ChartDataMatchType.IdenticalToTotalView)
      {
        FTotal = null;
      }
      if (aType == ChartDataMatchType.DifferentAll || aType == ChartDataMatchType.IdenticalToFilteredView)
      {
        FFiltered = null;
      }
      if (aSQLCount)
      {
        FSQLSummary = null;
      }
      RefreshCharts();
    }

    public void ClearData()
    {
      FFiltered = FTotal = FSQLSummary = null;
      FSelectedIDs.Clear();
      RefreshCharts();
    }

    public List<SnapshotStat> GetData()
    {
      return FFiltered;
    }

    public List<SnapshotStat> GetTotalData()
    {
      return FTotal;
    }

    public List<SnapshotStat> GetSQLSummaryData()
    {
      return FSQLSummary;
    }

    public bool HasSelectedData()
    {
      return FFiltered != null && FFiltered.Any(s => s.Selected);
    }

    public void SetStatChartMainTitle(string aTitle)
    {
      FStatChart.Title = aTitle ?? string.Empty;
      FStatChart.Invalidate();
    }

    public void SetStatChartTitleLoaded(DateTime aDate, ChartDataMatchType aType)
    {
      // With no title from PopulateWorkloadChart, the title falls back to the day's long date.
      SetStatChartMainTitle(string.IsNullOrEmpty(FStatTitle) ? aDate.ToLongDateString() : FStatTitle);
    }

    public void SetSQLCountChartMainTitle(string aTitle)
    {
      FSQLCountChart.Title = aTitle ?? string.Empty;
      FSQLCountChart.Invalidate();
    }

    public void SetSQLCountChartTitleLoaded(DateTime aDate)
    {
      SetSQLCountChartMainTitle("SQL statements per snapshot on " + aDate.ToLongDateString());
    }

    protected override void RefreshCharts()
    {
      if (FStatChart == null)
      {
        return;
      }
      FStatChart.Data = FFiltered;
      // The total is given to the chart only while it is shown; the chart then scales each series
      // against total and filtered values together.
      FStatChart.Total = FShowTotal ? FTotal : null;
      FStatChart.Series = FSeries.ToList();
      FStatChart.Clickable = CanClickChart;
      // A null list means nothing is loaded, and an empty list means the day has no snapshots;
      // each case has its own message.
      FStatChart.Message = !FHasConnection ? "Connect to a database you can collect from to see the day's workload."
        : FFiltered == null ? "No workload is loaded for the day." : "The database has no snapshots for the day.";
      FSQLCountChart.Data = FSQLSummary;
      // Without a connection the count chart shows no message, so only the statistics chart asks
      // the user to connect.
      FSQLCountChart.Message = !FHasConnection ? string.Empty : FSQLSummary == null ? "No SQL summary is loaded for the day." : "The database has no snapshots for the day.";
      FStatChart.Invalidate();
      FSQLCountChart.Invalidate();
    }
  }
}
