// Stand-in for Actipro UIStudio Dock's ToolWindowContainer: a docked panel showing one of its tool windows
// (tabs at the bottom when it holds several) that the user can resize by dragging its inner edge.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ActiproSoftware.UIStudio.Dock
{
  /// <summary>
  /// Shows one selected tool window at a time: the first window added becomes selected, and
  /// removing the selected one selects the first that remains. The bottom tab bar shows only while
  /// two or more windows are held, and a click on a tab selects that window. Docking to an edge
  /// pads the inner side with a 4-pixel grip. A left-button drag on the grip resizes the container
  /// from screen mouse positions and never goes below 8 pixels: a left-docked container 200 wide,
  /// dragged 30 to the right, becomes 230. On release the new size becomes every window's
  /// DockedSize, which DockManager.ApplyDockedSize reads back.
  /// </summary>
  public class ToolWindowContainer : Panel
  {
    private const int CGrip = 4;

    private readonly TabBar FTabs;
    private ToolWindow FSelected;
    private bool FDragging;
    private Point FDragStart;
    private Size FDragSize;

    public ToolWindowContainer()
    {
      FTabs = new TabBar(this);
      Controls.Add(FTabs);
    }

    public DockManager DockManager { get; set; }

    public IList<ToolWindow> ToolWindows
    {
      get { return Controls.OfType<ToolWindow>().ToList(); }
    }

    public ToolWindow SelectedToolWindow
    {
      get { return FSelected; }
      set
      {
        FSelected = value;
        foreach (ToolWindow lWindow in ToolWindows)
          lWindow.Visible = lWindow == value;
        FTabs.Invalidate();
      }
    }

    internal void RefreshTabs()
    {
      List<ToolWindow> lWindows = ToolWindows.ToList();
      FTabs.Visible = lWindows.Count > 1;
      FTabs.SendToBack();
      FTabs.Invalidate();
    }

    protected override void OnControlAdded(ControlEventArgs e)
    {
      base.OnControlAdded(e);
      ToolWindow lWindow = e.Control as ToolWindow;
      if (lWindow != null)
      {
        lWindow.Dock = DockStyle.Fill;
        if (FSelected == null)
          FSelected = lWindow;
        lWindow.Visible = lWindow == FSelected;
        RefreshTabs();
      }
    }

    protected override void OnControlRemoved(ControlEventArgs e)
    {
      base.OnControlRemoved(e);
      if (e.Control == FSelected)
        SelectedToolWindow = ToolWindows.FirstOrDefault();
      RefreshTabs();
    }

    protected override void OnDockChanged(System.EventArgs e)
    {
      base.OnDockChanged(e);
      switch (Dock)
      {
        case DockStyle.Left: Padding = new Padding(0, 0, CGrip, 0); break;
        case DockStyle.Right: Padding = new Padding(CGrip, 0, 0, 0); break;
        case DockStyle.Top: Padding = new Padding(0, 0, 0, CGrip); break;
        case DockStyle.Bottom: Padding = new Padding(0, CGrip, 0, 0); break;
        default: Padding = Padding.Empty; break;
      }
    }

    private bool InGrip(Point aPoint)
    {
      switch (Dock)
      {
        case DockStyle.Left: return aPoint.X >= Width - CGrip;
        case DockStyle.Right: return aPoint.X < CGrip;
        case DockStyle.Top: return aPoint.Y >= Height - CGrip;
        case DockStyle.Bottom: return aPoint.Y < CGrip;
        default: return false;
      }
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      if (e.Button == MouseButtons.Left && InGrip(e.Location))
      {
        FDragging = true;
        FDragStart = MousePosition;
        FDragSize = Size;
        Capture = true;
      }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      if (!FDragging)
      {
        Cursor = !InGrip(e.Location) ? Cursors.Default : (Dock == DockStyle.Left || Dock == DockStyle.Right ? Cursors.VSplit : Cursors.HSplit);
        return;
      }
      int lDx = MousePosition.X - FDragStart.X;
      int lDy = MousePosition.Y - FDragStart.Y;
      switch (Dock)
      {
        case DockStyle.Left: Width = System.Math.Max(2 * CGrip, FDragSize.Width + lDx); break;
        case DockStyle.Right: Width = System.Math.Max(2 * CGrip, FDragSize.Width - lDx); break;
        case DockStyle.Top: Height = System.Math.Max(2 * CGrip, FDragSize.Height + lDy); break;
        case DockStyle.Bottom: Height = System.Math.Max(2 * CGrip, FDragSize.Height - lDy); break;
      }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
      base.OnMouseUp(e);
      if (FDragging)
      {
        FDragging = false;
        Capture = false;
        foreach (ToolWindow lWindow in ToolWindows)
          lWindow.DockedSize = Size;
      }
    }

    /// <summary>The tabs along the bottom, one per tool window; a click shows that window.</summary>
    private class TabBar : Control
    {
      private readonly ToolWindowContainer FOwner;

      public TabBar(ToolWindowContainer aOwner)
      {
        FOwner = aOwner;
        Dock = DockStyle.Bottom;
        Height = 22;
        Visible = false;
        SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
      }

      private IEnumerable<KeyValuePair<ToolWindow, Rectangle>> Tabs(Graphics aGraphics)
      {
        int lX = 2;
        foreach (ToolWindow lWindow in FOwner.ToolWindows)
        {
          int lWidth = TextRenderer.MeasureText(aGraphics, lWindow.Text ?? string.Empty, Font).Width + 12;
          yield return new KeyValuePair<ToolWindow, Rectangle>(lWindow, new Rectangle(lX, 0, lWidth, Height - 2));
          lX += lWidth;
        }
      }

      protected override void OnPaint(PaintEventArgs e)
      {
        e.Graphics.Clear(SystemColors.Control);
        foreach (KeyValuePair<ToolWindow, Rectangle> lTab in Tabs(e.Graphics))
        {
          if (lTab.Key == FOwner.SelectedToolWindow)
            e.Graphics.FillRectangle(SystemBrushes.Window, lTab.Value);
          e.Graphics.DrawRectangle(SystemPens.ControlDark, lTab.Value);
          TextRenderer.DrawText(e.Graphics, lTab.Key.Text, Font, lTab.Value, SystemColors.ControlText,
            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
      }

      protected override void OnMouseClick(MouseEventArgs e)
      {
        base.OnMouseClick(e);
        using (Graphics lGraphics = CreateGraphics())
          foreach (KeyValuePair<ToolWindow, Rectangle> lTab in Tabs(lGraphics).ToList())
            if (lTab.Value.Contains(e.Location))
              FOwner.SelectedToolWindow = lTab.Key;
      }
    }
  }
}
