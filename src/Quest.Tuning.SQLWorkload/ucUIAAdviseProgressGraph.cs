using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// The progress of an index search: each generation (result) is a point at the search time it was found, at its
  /// improvement under each goal, one line a goal (the primary goal bold, with its points; results already viewed
  /// hollow), over a constant line at "no improvement". The x axis runs to the search time so far; the wheel zooms
  /// into its latest part. A click picks a result, a double click or View Result opens it (OnSelectGen). The options
  /// beside the chart show or hide goals, change their colours (kept through the static colour events) and choose
  /// the range; the top panel sums up the latest result.
  /// </summary>
  public class ucUIAAdviseProgressGraph : BaseXtraUserControl
  {
    public delegate void voidGen(BaseGeneration aGen);
    public delegate Color GetGoalColorHandler(Goal aGoal);
    public delegate string[] GetGoalCustomColorHandler(Goal aGoal);
    public delegate void SetGoalColorHandler(Goal aGoal, Color aColor);
    public delegate void SetGoalCustomColorHandler(Goal aGoal, string aRGB);

    public static event GetGoalColorHandler OnGetGoalColorFromRegistry;
    public static event GetGoalCustomColorHandler OnGetGoalCustomColorFromRegistry;
    public static event SetGoalColorHandler OnSetGoalColorToRegistry;
    public static event SetGoalCustomColorHandler OnSetGoalCustomColorToRegistry;

    public event voidGen OnSelectGen;
    public event EventHandler OnSaveUIData;

    private const int Z_ChartMinWidth = 320;
    private const int Z_MaxZoom = 1600;
    private static readonly Goal[] FAllGoals = { Goal.Cost, Goal.IO, Goal.CPU, Goal.ElapsedTime };

    private readonly List<BaseGeneration> FGens = new List<BaseGeneration>();
    private readonly HashSet<string> FViewed = new HashSet<string>();
    private readonly HashSet<Goal> FHidden = new HashSet<Goal>();
    private readonly PanelControl FTopPanel = new PanelControl();
    private readonly Label FSummary = new Label();
    private readonly Panel FOptions = new Panel();
    private readonly FlowLayoutPanel FGoalOptions = new FlowLayoutPanel();
    private readonly RadioButton FRangeFirstResult = new RadioButton();
    private readonly RadioButton FRangeWhole = new RadioButton();
    private readonly SimpleButton FViewDetail = new SimpleButton();
    private readonly ChartPanel FChart = new ChartPanel();
    private readonly ToolTip FToolTip = new ToolTip();
    private List<Goal> FShownGoals = new List<Goal>();
    private Goal FPrimaryGoal = Goal.Unknown;
    private TimeSpan FSearchTotal;
    private int FZoomPercent = 100;
    private bool FConstantLine;
    private BaseGeneration FSelected;
    private SummaryChartMode FMode;
    private Rectangle FPlot;
    private double FXMin, FXMax, FYMin, FYMax;

    public ucUIAAdviseProgressGraph()
    {
      FTopPanel.Dock = DockStyle.Top;
      FTopPanel.Height = 56;
      FTopPanel.BorderStyle = BorderStyles.NoBorder;
      FSummary.Dock = DockStyle.Fill;
      FSummary.Padding = new Padding(6, 4, 4, 0);
      FTopPanel.Controls.Add(FSummary);

      FOptions.Dock = DockStyle.Right;
      FOptions.Width = 150;
      FOptions.Padding = new Padding(4);
      FGoalOptions.Dock = DockStyle.Top;
      FGoalOptions.FlowDirection = FlowDirection.TopDown;
      FGoalOptions.AutoSize = true;
      FGoalOptions.WrapContents = false;
      FRangeFirstResult.Text = "Since the first result";
      FRangeWhole.Text = "Whole search";
      FlowLayoutPanel lRange = new FlowLayoutPanel { Dock = DockStyle.Top, FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
      foreach (RadioButton lRadio in new[] { FRangeFirstResult, FRangeWhole })
      {
        lRadio.AutoSize = true;
        lRadio.CheckedChanged += (s, e) => FChart.Invalidate();
        lRange.Controls.Add(lRadio);
      }
      FRangeFirstResult.Checked = true;
      FViewDetail.Text = "View Result";
      FViewDetail.Dock = DockStyle.Top;
      FViewDetail.Height = 24;
      FViewDetail.Click += (s, e) => SelectGen(FSelected ?? FGens.LastOrDefault());
      FOptions.Controls.Add(FViewDetail);
      FOptions.Controls.Add(lRange);
      FOptions.Controls.Add(new Label { Text = "Range", Dock = DockStyle.Top, Height = 18, Font = new Font(Font, FontStyle.Bold) });
      FOptions.Controls.Add(FGoalOptions);
      FOptions.Controls.Add(new Label { Text = "Goals (click a colour to change it)", Dock = DockStyle.Top, Height = 30, Font = new Font(Font, FontStyle.Bold) });

      FChart.Dock = DockStyle.Fill;
      FChart.Paint += (s, e) => DrawChart(e.Graphics);
      FChart.Resize += (s, e) => FChart.Invalidate();
      FChart.MouseDown += Chart_MouseDown;
      FChart.MouseDoubleClick += (s, e) => SelectGen(GenAt(e.Location));
      FChart.MouseWheel += Chart_MouseWheel;
      FChart.MouseEnter += (s, e) => FChart.Focus();
      Controls.Add(FChart);
      Controls.Add(FOptions);
      Controls.Add(FTopPanel);
      Size = new Size(600, 260);
      BuildGoalOptions();
      Endisable();
    }

    #region Properties
    /// <summary>
    /// The goals the workload can be charted by; null means all.
    /// </summary>
    public Func<IEnumerable<Goal>> CustomGoalList { get; set; }

    public bool ShowTopPanel
    {
      get { return FTopPanel.Visible; }
      set { FTopPanel.Visible = value; }
    }

    public bool ViewDetailVisible
    {
      get { return FViewDetail.Visible; }
      set { FViewDetail.Visible = value; }
    }

    /// <summary>
    /// 0: the time axis starts at the first result; 1: it covers the whole search.
    /// </summary>
    public int RadioGroupDisplayRangeSelectIndex
    {
      get { return FRangeWhole.Checked ? 1 : 0; }
      set
      {
        FRangeWhole.Checked = value == 1;
        FRangeFirstResult.Checked = value != 1;
      }
    }

    /// <summary>
    /// Normal is the compact chart: no options beside it, the legend drawn in it.
    /// </summary>
    public SummaryChartMode SummaryChartMode
    {
      get { return FMode; }
      set
      {
        FMode = value;
        FOptions.Visible = value != SummaryChartMode.Normal;
        FChart.Invalidate();
      }
    }
    #endregion

    #region Content
    public void Clear()
    {
      FGens.Clear();
      FViewed.Clear();
      FSelected = null;
      FSearchTotal = TimeSpan.Zero;
      FSummary.Text = string.Empty;
      FChart.Invalidate();
      Endisable();
    }

    /// <summary>
    /// Adds the generations, replacing those already held with the same ID.
    /// </summary>
    public void ReturnGen(IEnumerable<BaseGeneration> aGens)
    {
      if (aGens == null)
        return;
      foreach (BaseGeneration lGen in aGens)
      {
        int lIndex = FGens.FindIndex(g => g.ID == lGen.ID);
        if (lIndex >= 0)
          FGens[lIndex] = lGen;
        else
          FGens.Add(lGen);
        if (lGen.Reviewed)
          FViewed.Add(lGen.ID);
        if (FSelected != null && FSelected.ID == lGen.ID)
          FSelected = lGen;
      }
      FGens.Sort((a, b) => a.SearchDuration != b.SearchDuration ? a.SearchDuration.CompareTo(b.SearchDuration) : a.ResultTime.CompareTo(b.ResultTime));
      BuildGoalOptions();
      FChart.Invalidate();
      Endisable();
    }

    public void MarkViewedGen(BaseGeneration aGen)
    {
      if (aGen != null && FViewed.Add(aGen.ID))
        FChart.Invalidate();
    }

    public void UpdatePrimaryGoal(Goal aGoal)
    {
      FPrimaryGoal = aGoal;
      BuildGoalOptions();
      FChart.Invalidate();
    }

    /// <summary>
    /// Shows the constant line at "no improvement", in the threshold colour.
    /// </summary>
    public void UpdateConstantLine()
    {
      FConstantLine = true;
      FChart.Invalidate();
    }

    public void UpdateSearchDuration(SearchDuration aDuration)
    {
      if (aDuration == null)
        return;
      FSearchTotal = aDuration.Total;
      FChart.Invalidate();
    }

    /// <summary>
    /// The top panel's summary: the improvement of a result under each goal, aGoal (its goal) first.
    /// </summary>
    public void UpdateSummary(TimeslotStat<GoalStat> aStat, Goal aGoal)
    {
      if (aStat == null || aStat.Total == null)
      {
        FSummary.Text = string.Empty;
        return;
      }
      List<string> lParts = new List<string>();
      foreach (Goal lGoal in Goals().OrderBy(g => g == aGoal ? 0 : 1))
        lParts.Add(string.Format("{0} {1}{2}", lGoal.ToDisplayText(), aStat.Total.GetReduceValue(lGoal).PercentString(), lGoal == aGoal ? " (goal)" : string.Empty));
      FSummary.Text = "Improvement of the latest result: " + string.Join(",  ", lParts);
    }

    /// <summary>
    /// Puts aPanel (e.g. search times) at the left of the top panel.
    /// </summary>
    public void AttachChartTopPanel(PanelControl aPanel)
    {
      FTopPanel.Controls.Add(aPanel);
      FSummary.BringToFront();
    }

    public int GetChartAndOptionWidth()
    {
      return Z_ChartMinWidth + (FOptions.Visible ? FOptions.Width : 0);
    }

    public ProgressGraphSetting GetUIData()
    {
      return new ProgressGraphSetting { ZoomPercent = FZoomPercent };
    }

    public void SetUIData(ProgressGraphSetting aSetting)
    {
      FZoomPercent = aSetting == null || aSetting.ZoomPercent < 100 ? 100 : Math.Min(Z_MaxZoom, aSetting.ZoomPercent);
      FChart.Invalidate();
    }

    /// <summary>
    /// Back to the whole range.
    /// </summary>
    public void Rezoom()
    {
      FZoomPercent = 100;
      FChart.Invalidate();
    }

    public override void Endisable()
    {
      FViewDetail.Enabled = FGens.Count > 0;
    }
    #endregion

    #region Goals and colours
    private IEnumerable<Goal> Goals()
    {
      IEnumerable<Goal> lGoals = CustomGoalList != null ? CustomGoalList() : null;
      return FAllGoals.Where(g => lGoals == null || lGoals.Contains(g));
    }

    private static Color DefaultColor(Goal aGoal)
    {
      switch (aGoal)
      {
        case Goal.Cost: return Color.RoyalBlue;
        case Goal.IO: return Color.DarkOrange;
        case Goal.CPU: return Color.SeaGreen;
        case Goal.ElapsedTime: return Color.MediumPurple;
      }
      return Color.Red;
    }

    private static Color GoalColor(Goal aGoal)
    {
      Color lColor = OnGetGoalColorFromRegistry != null ? OnGetGoalColorFromRegistry(aGoal) : Color.Empty;
      return lColor.A == 0 ? DefaultColor(aGoal) : lColor;
    }

    private void BuildGoalOptions()
    {
      List<Goal> lGoals = Goals().ToList();
      if (lGoals.SequenceEqual(FShownGoals) && FGoalOptions.Controls.Count == lGoals.Count)
      {
        foreach (Control lRow in FGoalOptions.Controls)
          lRow.Controls[1].Font = new Font(Font, (Goal)lRow.Tag == FPrimaryGoal ? FontStyle.Bold : FontStyle.Regular);
        return;
      }
      FShownGoals = lGoals;
      FGoalOptions.Controls.Clear();
      foreach (Goal lGoal in lGoals)
      {
        Goal lThisGoal = lGoal;
        FlowLayoutPanel lRow = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Tag = lGoal, Margin = Padding.Empty };
        Panel lSwatch = new Panel { Size = new Size(14, 14), BackColor = GoalColor(lGoal), Margin = new Padding(2, 4, 2, 2), Cursor = Cursors.Hand, BorderStyle = BorderStyle.FixedSingle };
        lSwatch.Click += (s, e) => ChangeColor(lThisGoal, lSwatch);
        CheckBox lCheck = new CheckBox { Text = lGoal.ToDisplayText(), AutoSize = true, Checked = !FHidden.Contains(lGoal) };
        lCheck.Font = new Font(Font, lGoal == FPrimaryGoal ? FontStyle.Bold : FontStyle.Regular);
        lCheck.CheckedChanged += (s, e) =>
        {
          if (lCheck.Checked)
            FHidden.Remove(lThisGoal);
          else
            FHidden.Add(lThisGoal);
          FChart.Invalidate();
        };
        lRow.Controls.Add(lSwatch);
        lRow.Controls.Add(lCheck);
        FGoalOptions.Controls.Add(lRow);
      }
    }

    private void ChangeColor(Goal aGoal, Panel aSwatch)
    {
      using (ColorDialog lDialog = new ColorDialog())
      {
        lDialog.Color = GoalColor(aGoal);
        lDialog.FullOpen = true;
        string[] lCustom = OnGetGoalCustomColorFromRegistry != null ? OnGetGoalCustomColorFromRegistry(aGoal) : null;
        if (lCustom != null)
        {
          int lValue;
          lDialog.CustomColors = lCustom.Where(c => int.TryParse(c, out lValue)).Select(int.Parse).ToArray();
        }
        if (lDialog.ShowDialog(this) != DialogResult.OK)
          return;
        OnSetGoalColorToRegistry?.Invoke(aGoal, lDialog.Color);
        OnSetGoalCustomColorToRegistry?.Invoke(aGoal, string.Join(",", lDialog.CustomColors));
        aSwatch.BackColor = GoalColor(aGoal);
        FChart.Invalidate();
      }
    }
    #endregion

    #region Chart
    private static double Improvement(BaseGeneration aGen, Goal aGoal)
    {
      return aGen.GetReduceValue(aGoal) * 100;
    }

    private List<Goal> VisibleGoals()
    {
      return Goals().Where(g => !FHidden.Contains(g)).OrderBy(g => g == FPrimaryGoal ? 1 : 0).ToList();
    }

    /// <summary>
    /// The ranges shown: time in seconds (zoomed into its latest part) and improvement in percent.
    /// </summary>
    private void CalcRanges(List<Goal> aGoals)
    {
      double lEnd = Math.Max(60, FSearchTotal.TotalSeconds);
      if (FGens.Count > 0)
        lEnd = Math.Max(lEnd, FGens[FGens.Count - 1].SearchDuration.TotalSeconds);
      double lStart = FRangeFirstResult.Checked && FGens.Count > 0 ? FGens[0].SearchDuration.TotalSeconds : 0;
      if (lEnd - lStart < 60)
        lStart = Math.Max(0, lEnd - 60);
      FXMax = lEnd;
      FXMin = lEnd - (lEnd - lStart) * 100 / FZoomPercent;
      FYMin = 0;
      FYMax = 10;
      foreach (BaseGeneration lGen in FGens)
        foreach (Goal lGoal in aGoals)
        {
          FYMin = Math.Min(FYMin, Improvement(lGen, lGoal));
          FYMax = Math.Max(FYMax, Improvement(lGen, lGoal));
        }
      // Four steps of a round size (1, 2, 2.5 or 5 times a power of ten) cover the values.
      double lRough = (FYMax - FYMin) / 4;
      double lPower = Math.Pow(10, Math.Floor(Math.Log10(lRough)));
      double lStep = new[] { 1, 2, 2.5, 5, 10 }.Select(m => m * lPower).First(m => m >= lRough);
      FYMin = Math.Floor(FYMin / lStep) * lStep;
      FYMax = FYMin + Math.Ceiling((FYMax - FYMin) / lStep) * lStep;
    }

    private PointF ToScreen(double aSeconds, double aPercent)
    {
      float x = FPlot.Left + (float)((aSeconds - FXMin) / (FXMax - FXMin) * FPlot.Width);
      float y = FPlot.Bottom - (float)((aPercent - FYMin) / (FYMax - FYMin) * FPlot.Height);
      return new PointF(x, y);
    }

    private static string TimeText(double aSeconds)
    {
      TimeSpan lTime = TimeSpan.FromSeconds(Math.Max(0, aSeconds));
      return string.Format("{0}:{1:00}:{2:00}", (int)lTime.TotalHours, lTime.Minutes, lTime.Seconds);
    }

    private void DrawChart(Graphics g)
    {
      g.SmoothingMode = SmoothingMode.AntiAlias;
      Rectangle lClient = FChart.ClientRectangle;
      // The compact chart's legend has its own line above the plot, so it covers no line or point.
      int lLegend = FOptions.Visible ? 0 : Font.Height + 4;
      FPlot = new Rectangle(lClient.Left + 48, lClient.Top + 10 + lLegend, Math.Max(10, lClient.Width - 60), Math.Max(10, lClient.Height - 34 - lLegend));
      List<Goal> lGoals = VisibleGoals();
      CalcRanges(lGoals);
      Font lFont = Font;
      g.FillRectangle(Brushes.White, FPlot);
      using (Pen lGrid = new Pen(Color.Gainsboro))
      {
        for (int i = 0; i <= 4; i++)
        {
          double lPercent = FYMin + (FYMax - FYMin) * i / 4;
          float y = ToScreen(FXMin, lPercent).Y;
          g.DrawLine(lGrid, FPlot.Left, y, FPlot.Right, y);
          string lText = lPercent.ToString("0.##") + "%";
          g.DrawString(lText, lFont, Brushes.DimGray, FPlot.Left - g.MeasureString(lText, lFont).Width - 2, y - lFont.Height / 2);
          double lSeconds = FXMin + (FXMax - FXMin) * i / 4;
          float x = ToScreen(lSeconds, FYMin).X;
          g.DrawLine(lGrid, x, FPlot.Top, x, FPlot.Bottom);
          lText = TimeText(lSeconds);
          SizeF lSize = g.MeasureString(lText, lFont);
          g.DrawString(lText, lFont, Brushes.DimGray, Math.Min(x - lSize.Width / 2, lClient.Right - lSize.Width), FPlot.Bottom + 3);
        }
      }
      g.DrawRectangle(Pens.Gray, FPlot);
      if (FConstantLine)
      {
        using (Pen lPen = new Pen(GoalColor(Goal.Threshold), 1) { DashStyle = DashStyle.Dash })
          g.DrawLine(lPen, FPlot.Left, ToScreen(FXMin, 0).Y, FPlot.Right, ToScreen(FXMin, 0).Y);
      }
      if (FGens.Count == 0)
      {
        StringFormat lCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        g.DrawString("No result yet", lFont, Brushes.Gray, FPlot, lCenter);
        return;
      }
      g.SetClip(FPlot);
      foreach (Goal lGoal in lGoals)
      {
        bool lPrimary = lGoal == FPrimaryGoal;
        using (Pen lPen = new Pen(GoalColor(lGoal), lPrimary ? 2.5f : 1.2f))
        {
          // Each result holds until the next one is found, and the latest until now.
          List<PointF> lPoints = new List<PointF>();
          foreach (BaseGeneration lGen in FGens)
          {
            PointF p = ToScreen(lGen.SearchDuration.TotalSeconds, Improvement(lGen, lGoal));
            if (lPoints.Count > 0)
              lPoints.Add(new PointF(p.X, lPoints[lPoints.Count - 1].Y));
            lPoints.Add(p);
          }
          lPoints.Add(new PointF(ToScreen(FXMax, 0).X, lPoints[lPoints.Count - 1].Y));
          if (lPoints.Count > 1)
            g.DrawLines(lPen, lPoints.ToArray());
          if (lPrimary)
            DrawPoints(g, lGoal);
        }
      }
      g.ResetClip();
      if (!FOptions.Visible)
        DrawLegend(g, lGoals);
    }

    private void DrawPoints(Graphics g, Goal aGoal)
    {
      using (SolidBrush lBrush = new SolidBrush(GoalColor(aGoal)))
      using (Pen lPen = new Pen(GoalColor(aGoal), 1.5f))
      {
        foreach (BaseGeneration lGen in FGens)
        {
          PointF p = ToScreen(lGen.SearchDuration.TotalSeconds, Improvement(lGen, aGoal));
          RectangleF lDot = new RectangleF(p.X - 4, p.Y - 4, 8, 8);
          g.FillEllipse(FViewed.Contains(lGen.ID) ? Brushes.White : lBrush, lDot);
          g.DrawEllipse(lPen, lDot);
          if (FSelected != null && FSelected.ID == lGen.ID)
            g.DrawEllipse(Pens.Black, p.X - 7, p.Y - 7, 14, 14);
        }
      }
    }

    private void DrawLegend(Graphics g, List<Goal> aGoals)
    {
      float x = FPlot.Left + 6;
      foreach (Goal lGoal in aGoals.OrderBy(l => l == FPrimaryGoal ? 0 : 1))
      {
        using (SolidBrush lBrush = new SolidBrush(GoalColor(lGoal)))
          g.FillRectangle(lBrush, x, FPlot.Top - Font.Height - 2, 10, 10);
        string lText = lGoal.ToDisplayText();
        g.DrawString(lText, Font, Brushes.Black, x + 12, FPlot.Top - Font.Height - 4);
        x += 20 + g.MeasureString(lText, Font).Width;
      }
    }

    /// <summary>
    /// The result whose point (under the primary goal, else the first goal shown) is nearest aPoint, within 10 pixels
    /// across.
    /// </summary>
    private BaseGeneration GenAt(Point aPoint)
    {
      List<Goal> lGoals = VisibleGoals();
      if (FGens.Count == 0 || lGoals.Count == 0)
        return null;
      Goal lGoal = lGoals.Contains(FPrimaryGoal) ? FPrimaryGoal : lGoals[0];
      BaseGeneration lNearest = null;
      double lBest = 10;
      foreach (BaseGeneration lGen in FGens)
      {
        PointF p = ToScreen(lGen.SearchDuration.TotalSeconds, Improvement(lGen, lGoal));
        double lDistance = Math.Abs(p.X - aPoint.X);
        if (lDistance <= lBest && Math.Abs(p.Y - aPoint.Y) < 40)
        {
          lBest = lDistance;
          lNearest = lGen;
        }
      }
      return lNearest;
    }

    private void Chart_MouseDown(object sender, MouseEventArgs e)
    {
      BaseGeneration lGen = GenAt(e.Location);
      if (lGen != null)
      {
        FSelected = lGen;
        FToolTip.SetToolTip(FChart, string.Format("{0}: {1} at {2}", lGen.DisplayName(), lGen.Improvement.PercentString(), TimeText(lGen.SearchDuration.TotalSeconds)));
        FChart.Invalidate();
      }
    }

    private void Chart_MouseWheel(object sender, MouseEventArgs e)
    {
      int lZoom = e.Delta > 0 ? Math.Min(Z_MaxZoom, FZoomPercent * 2) : Math.Max(100, FZoomPercent / 2);
      if (lZoom != FZoomPercent)
      {
        FZoomPercent = lZoom;
        FChart.Invalidate();
        OnSaveUIData?.Invoke(this, EventArgs.Empty);
      }
    }

    private void SelectGen(BaseGeneration aGen)
    {
      if (aGen != null)
      {
        FSelected = aGen;
        FChart.Invalidate();
        OnSelectGen?.Invoke(aGen);
      }
    }

    /// <summary>
    /// The drawing surface, double-buffered so redraws do not flicker.
    /// </summary>
    private class ChartPanel : Panel
    {
      public ChartPanel()
      {
        SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
      }
    }
    #endregion
  }
}
