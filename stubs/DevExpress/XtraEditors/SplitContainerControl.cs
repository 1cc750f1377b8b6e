// Stand-in for DevExpress XtraEditors' SplitContainerControl: two panels side by side (or stacked) with a draggable splitter.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
  public class SplitContainerControl : BaseStyleControl, ISupportInitialize
  {
    private const int SplitterWidth = 5;
    private int FSplitterPosition = 100;
    private bool FHorizontal = true;
    private SplitPanelVisibility FPanelVisibility;
    private SplitFixedPanel FFixedPanel = SplitFixedPanel.Panel1;
    private int FDragOffset = -1;

    public SplitContainerControl()
    {
      Panel1 = new SplitGroupPanel { Text = "Panel1" };
      Panel2 = new SplitGroupPanel { Text = "Panel2" };
      Controls.Add(Panel1);
      Controls.Add(Panel2);
      Size = new Size(400, 200);
    }

    public SplitGroupPanel Panel1 { get; }
    public SplitGroupPanel Panel2 { get; }
    public event EventHandler SplitterPositionChanged;
    public event EventHandler SplitterMoved;

    /// <summary>True: Panel1 left of Panel2; false: Panel1 above Panel2.</summary>
    public bool Horizontal { get { return FHorizontal; } set { FHorizontal = value; PerformLayout(); } }
    public SplitFixedPanel FixedPanel { get { return FFixedPanel; } set { FFixedPanel = value; PerformLayout(); } }
    public bool IsSplitterFixed { get; set; }

    public SplitPanelVisibility PanelVisibility
    {
      get { return FPanelVisibility; }
      set { FPanelVisibility = value; PerformLayout(); Invalidate(); }
    }

    /// <summary>The size of the fixed panel (Panel1 unless FixedPanel is Panel2).</summary>
    public int SplitterPosition
    {
      get { return FSplitterPosition; }
      set
      {
        if (FSplitterPosition == value) return;
        FSplitterPosition = Math.Max(0, value);
        PerformLayout();
        SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
      }
    }

    private int Extent { get { return FHorizontal ? ClientSize.Width : ClientSize.Height; } }

    /// <summary>Panel1's size along the split direction.</summary>
    private int Panel1Extent
    {
      get
      {
        var lPosition = FFixedPanel == SplitFixedPanel.Panel2 ? Extent - SplitterWidth - FSplitterPosition : FSplitterPosition;
        return Math.Max(0, Math.Min(lPosition, Extent - SplitterWidth));
      }
    }

    protected override void OnLayout(LayoutEventArgs e)
    {
      var lClient = ClientRectangle;
      Panel1.Visible = FPanelVisibility != SplitPanelVisibility.Panel2;
      Panel2.Visible = FPanelVisibility != SplitPanelVisibility.Panel1;
      if (FPanelVisibility == SplitPanelVisibility.Panel1) Panel1.Bounds = lClient;
      else if (FPanelVisibility == SplitPanelVisibility.Panel2) Panel2.Bounds = lClient;
      else if (FHorizontal)
      {
        var lWidth = Panel1Extent;
        Panel1.Bounds = new Rectangle(0, 0, lWidth, lClient.Height);
        Panel2.Bounds = new Rectangle(lWidth + SplitterWidth, 0, Math.Max(0, lClient.Width - lWidth - SplitterWidth), lClient.Height);
      }
      else
      {
        var lHeight = Panel1Extent;
        Panel1.Bounds = new Rectangle(0, 0, lClient.Width, lHeight);
        Panel2.Bounds = new Rectangle(0, lHeight + SplitterWidth, lClient.Width, Math.Max(0, lClient.Height - lHeight - SplitterWidth));
      }
      base.OnLayout(e);
    }

    private bool InSplitter(Point aPoint)
    {
      if (FPanelVisibility != SplitPanelVisibility.Both || IsSplitterFixed) return false;
      var lAt = FHorizontal ? aPoint.X : aPoint.Y;
      return lAt >= Panel1Extent && lAt < Panel1Extent + SplitterWidth;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      if (e.Button == MouseButtons.Left && InSplitter(e.Location)) { FDragOffset = (FHorizontal ? e.X : e.Y) - Panel1Extent; Capture = true; }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if (FDragOffset >= 0)
      {
        var lPanel1 = Math.Max(Panel1.MinSize, Math.Min((FHorizontal ? e.X : e.Y) - FDragOffset, Extent - SplitterWidth - Panel2.MinSize));
        SplitterPosition = FFixedPanel == SplitFixedPanel.Panel2 ? Extent - SplitterWidth - lPanel1 : lPanel1;
      }
      else Cursor = InSplitter(e.Location) ? (FHorizontal ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      if (FDragOffset < 0) return;
      FDragOffset = -1;
      Capture = false;
      SplitterMoved?.Invoke(this, EventArgs.Empty);
    }

    public void BeginInit() { }
    public void EndInit() { PerformLayout(); }
  }
}
