using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// What the criteria charts share: the measures shown as series (each scaled to its own largest value, as they
  /// have different units), clicking bars to choose items, tooltips and legend texts from the owner, and the bar
  /// chart they draw with.
  /// </summary>
  public class ucWorkloadChartBase : BaseXtraUserControl
  {
    private static readonly Color[] FPalette = { Color.SteelBlue, Color.DarkOrange, Color.SeaGreen, Color.IndianRed, Color.MediumPurple, Color.Goldenrod, Color.Teal };
    protected readonly List<CriteriaGraphData> FSeries = new List<CriteriaGraphData>();
    protected int FMaxNumOfSeries = 12;
    protected bool FHasConnection;
    protected bool FShowTotal;
    private bool FCanClickChart;

    /// <summary>
    /// Asks for a measure's legend text.
    /// </summary>
    public event OnGetFieldNameHandler OnGetFieldName;

    /// <summary>
    /// Asks for a bar's tooltip lines.
    /// </summary>
    public event OnGetToolTipHandler OnGetToolTip;

    /// <summary>
    /// The chart needs data it does not have (e.g. the total view was turned on).
    /// </summary>
    public event EventHandler OnRefreshChart;

    /// <summary>
    /// The user chose other bars.
    /// </summary>
    public event EventHandler OnSelectionChanged;

    /// <summary>
    /// Leaves out the items that have no workload at all (every measure 0).
    /// </summary>
    public static void TrimEmptySnap(List<SnapshotStat> aSnaps)
    {
      if (aSnaps != null)
      {
        aSnaps.RemoveAll(s => s.Values.Count == 0 || s.Values.Values.All(v => v == 0));
      }
    }

    /// <summary>
    /// Whether bars can be clicked to choose them.
    /// </summary>
    public bool CanClickChart
    {
      get { return FCanClickChart; }
      set { FCanClickChart = value; Endisable(); }
    }

    public void SetHasConnection(bool aHasConnection)
    {
      FHasConnection = aHasConnection;
      RefreshCharts();
    }

    public void SetMaxNumOfSeries(int aMax)
    {
      FMaxNumOfSeries = Math.Max(1, aMax);
      RefreshCharts();
    }

    public void ShowSeries(CriteriaGraphData aData, bool aShow)
    {
      FSeries.Remove(aData);
      if (aShow)
      {
        FSeries.Add(aData);
      }
      RefreshCharts();
    }

    public virtual void ToggleShowTotal(bool aShow)
    {
      FShowTotal = aShow;
      RefreshCharts();
    }

    public override void Endisable()
    {
      RefreshCharts();
    }

    /// <summary>
    /// Draws the charts again from the data held.
    /// </summary>
    protected virtual void RefreshCharts()
    {
    }

    protected void RaiseRefreshChart()
    {
      OnRefreshChart?.Invoke(this, EventArgs.Empty);
    }

    protected void RaiseSelectionChanged()
    {
      OnSelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    protected string FieldName(CriteriaGraphData aData)
    {
      string lName = OnGetFieldName == null ? null : OnGetFieldName(aData);
      return string.IsNullOrEmpty(lName) ? aData.ToString() : lName;
    }

    protected string ToolTipText(SnapshotStat aSnap, bool aFromStat)
    {
      List<PopupLabelsEntry> lLines = OnGetToolTip == null ? null : OnGetToolTip(aSnap, aFromStat);
      if (lLines == null)
      {
        return aSnap.Name;
      }
      return string.Join(Environment.NewLine, lLines.Select(l => string.IsNullOrEmpty(l.Label) ? l.Text : l.Label + ": " + l.Text));
    }

    /// <summary>
    /// A bar chart: per item a group of bars, one per series, a total behind each (grey) when given, chosen items
    /// shaded; the title above, the item labels and the legend below, or a message instead when there is no data.
    /// </summary>
    protected class BarChart : Control
    {
      private readonly ToolTip FToolTip = new ToolTip();
      private int FHover = -1;

      public BarChart()
      {
        DoubleBuffered = true;
        ResizeRedraw = true;
        BackColor = Color.White;
      }

      public string Title = string.Empty;
      public bool TitleHighlighted;
      public string Message = string.Empty;
      public List<SnapshotStat> Data;
      public List<SnapshotStat> Total;
      public List<CriteriaGraphData> Series = new List<CriteriaGraphData>();
      public bool Clickable;
      public Func<SnapshotStat, string> LabelOf = s => s.Name;
      public Func<CriteriaGraphData, string> NameOf = d => d.ToString();
      public Func<SnapshotStat, string> ToolTipOf = s => s.Name;

      /// <summary>
      /// A bar group was clicked while Clickable.
      /// </summary>
      public event Action<SnapshotStat> ItemClicked;

      private Rectangle PlotArea
      {
        get { return new Rectangle(8, 22, Math.Max(1, ClientSize.Width - 16), Math.Max(1, ClientSize.Height - 22 - 40)); }
      }

      private int ItemAt(Point aPoint)
      {
        Rectangle lPlot = PlotArea;
        if (Data == null || Data.Count == 0 || !lPlot.Contains(aPoint))
        {
          return -1;
        }
        return Math.Min(Data.Count - 1, (aPoint.X - lPlot.Left) * Data.Count / lPlot.Width);
      }

      protected override void OnMouseMove(MouseEventArgs e)
      {
        base.OnMouseMove(e);
        int lItem = ItemAt(e.Location);
        Cursor = lItem >= 0 && Clickable ? Cursors.Hand : Cursors.Default;
        if (lItem != FHover)
        {
          FHover = lItem;
          FToolTip.SetToolTip(this, lItem >= 0 ? ToolTipOf(Data[lItem]) : null);
        }
      }

      protected override void OnMouseClick(MouseEventArgs e)
      {
        base.OnMouseClick(e);
        int lItem = ItemAt(e.Location);
        if (Clickable && lItem >= 0 && e.Button == MouseButtons.Left)
        {
          ItemClicked?.Invoke(Data[lItem]);
        }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
        base.OnPaint(e);
        Graphics g = e.Graphics;
        using (Font lBold = new Font(Font, FontStyle.Bold))
        {
          TextRenderer.DrawText(g, Title, lBold, new Rectangle(4, 2, ClientSize.Width - 8, 18), TitleHighlighted ? Color.Firebrick : Color.Black, TextFormatFlags.EndEllipsis);
        }
        Rectangle lPlot = PlotArea;
        if (Data == null || Data.Count == 0 || Series.Count == 0)
        {
          TextRenderer.DrawText(g, Message, Font, lPlot, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
          return;
        }
        List<SnapshotStat> lScale = Total != null && Total.Count > 0 ? Total.Concat(Data).ToList() : Data;
        double[] lMax = Series.Select(s => Math.Max(1e-9, lScale.Max(x => x.GetValue(s)))).ToArray();
        float lGroup = (float)lPlot.Width / Data.Count;
        float lBar = Math.Max(1f, lGroup * 0.8f / Series.Count);
        g.DrawLine(Pens.Gray, lPlot.Left, lPlot.Bottom, lPlot.Right, lPlot.Bottom);
        for (int i = 0; i < Data.Count; i++)
        {
          float lLeft = lPlot.Left + i * lGroup;
          if (Data[i].Selected)
          {
            using (Brush lShade = new SolidBrush(Color.FromArgb(90, Color.LightSkyBlue)))
            {
              g.FillRectangle(lShade, lLeft, lPlot.Top, lGroup, lPlot.Height);
            }
          }
          SnapshotStat lTotal = Total == null ? null : Total.FirstOrDefault(t => t.ID == Data[i].ID);
          for (int s = 0; s < Series.Count; s++)
          {
            float lX = lLeft + lGroup * 0.1f + s * lBar;
            if (lTotal != null)
            {
              float lTotalHeight = (float)(lTotal.GetValue(Series[s]) / lMax[s] * lPlot.Height);
              g.FillRectangle(Brushes.Gainsboro, lX, lPlot.Bottom - lTotalHeight, lBar, lTotalHeight);
            }
            float lHeight = (float)(Data[i].GetValue(Series[s]) / lMax[s] * lPlot.Height);
            using (Brush lBrush = new SolidBrush(FPalette[(int)Series[s] % FPalette.Length]))
            {
              g.FillRectangle(lBrush, lX, lPlot.Bottom - lHeight, lBar, lHeight);
            }
          }
        }
        int lLabelWidth = Data.Max(d => TextRenderer.MeasureText(LabelOf(d) ?? "", Font).Width) + 6;
        int lStep = Math.Max(1, (int)Math.Ceiling(lLabelWidth / lGroup));
        for (int i = 0; i < Data.Count; i += lStep)
        {
          Rectangle lCell = new Rectangle((int)(lPlot.Left + i * lGroup + lGroup / 2 - lLabelWidth / 2), lPlot.Bottom + 2, lLabelWidth, 16);
          TextRenderer.DrawText(g, LabelOf(Data[i]), Font, lCell, Color.DimGray, TextFormatFlags.HorizontalCenter | TextFormatFlags.EndEllipsis);
        }
        int lLegendX = lPlot.Left;
        foreach (CriteriaGraphData lSeries in Series)
        {
          using (Brush lBrush = new SolidBrush(FPalette[(int)lSeries % FPalette.Length]))
          {
            g.FillRectangle(lBrush, lLegendX, lPlot.Bottom + 24, 10, 10);
          }
          string lName = NameOf(lSeries);
          TextRenderer.DrawText(g, lName, Font, new Point(lLegendX + 12, lPlot.Bottom + 21), Color.Black);
          lLegendX += 24 + TextRenderer.MeasureText(lName, Font).Width;
        }
      }
    }
  }
}
