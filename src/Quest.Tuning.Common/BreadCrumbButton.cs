using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The button of one breadcrumb item: its caption (a click makes it current) followed by an arrow that opens the
  /// list set with SetDataSource (a pick navigates to that entry), or by a plain separator when it has no list.
  /// </summary>
  public class BreadCrumbButton : Control
  {
    private const int CArrowWidth = 16;
    private readonly ucBreadCrumb FBar;
    private BreadCrumbItemCollection FDataSource;
    private bool FHot;
    private ContextMenuStrip FMenu;

    internal BreadCrumbButton(ucBreadCrumb aBar, BreadCrumbItem aItem)
    {
      FBar = aBar;
      Item = aItem;
      SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
        | ControlStyles.SupportsTransparentBackColor, true);
      BackColor = Color.Transparent;
      Cursor = Cursors.Hand;
      Margin = Padding.Empty;
    }

    internal BreadCrumbItem Item { get; private set; }

    internal BreadCrumbItemCollection DataSource
    {
      get { return FDataSource; }
    }

    public void SetDataSource(BreadCrumbItemCollection aItems)
    {
      FDataSource = aItems;
      Invalidate();
    }

    private int Index
    {
      get { return FBar.Items.IndexOf(Item); }
    }

    internal bool HasDropDown
    {
      get { return Item.AllowShowDorpDown && Item.ChildList != null; }
    }

    private Font CaptionFont
    {
      get { return Index == FBar.CurrentItemIndex ? new Font(Font, FontStyle.Bold) : Font; }
    }

    /// <summary>
    /// Caption width plus the arrow (or separator) after it.
    /// </summary>
    internal void UpdateWidth(int aHeight)
    {
      using (Graphics lGraphics = CreateGraphics())
        Size = new Size((int)Math.Ceiling(lGraphics.MeasureString(Item.Caption ?? string.Empty, CaptionFont).Width) + 6 + CArrowWidth, aHeight);
    }

    private Rectangle ArrowBounds
    {
      get { return new Rectangle(Width - CArrowWidth, 0, CArrowWidth, Height); }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      int lIndex = Index;
      Color lColor = lIndex > FBar.CurrentItemIndex ? SystemColors.GrayText : Color.FromArgb(0, 70, 160);
      Font lFont = CaptionFont;
      Rectangle lCaption = new Rectangle(0, 0, Width - CArrowWidth, Height);
      if (FHot)
        lFont = new Font(lFont, lFont.Style | FontStyle.Underline);
      TextRenderer.DrawText(e.Graphics, Item.Caption, lFont, lCaption, lColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPrefix);
      Rectangle lArrow = ArrowBounds;
      int lX = lArrow.Left + lArrow.Width / 2, lY = lArrow.Top + lArrow.Height / 2;
      if (HasDropDown)
        e.Graphics.FillPolygon(Brushes.DimGray, new[] { new Point(lX - 4, lY - 2), new Point(lX + 4, lY - 2), new Point(lX, lY + 3) });
      else if (lIndex < FBar.Items.Count - 1)
        TextRenderer.DrawText(e.Graphics, "\u203A", Font, lArrow, SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
      base.OnMouseMove(e);
      bool lHot = e.X < Width - CArrowWidth;
      if (lHot != FHot)
      {
        FHot = lHot;
        Invalidate();
      }
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      FHot = false;
      Invalidate();
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
      base.OnMouseClick(e);
      if (e.Button != MouseButtons.Left)
        return;
      if (ArrowBounds.Contains(e.Location))
      {
        if (HasDropDown)
          ShowDropDown();
      }
      else
        FBar.SelectItem(Index);
    }

    /// <summary>
    /// Asks the bar for the entries (RequestChildList), then lists them under the arrow.
    /// </summary>
    private void ShowDropDown()
    {
      int lIndex = Index;
      FBar.RefreshChildList(lIndex);
      // One menu, refilled: Mono crashes when a closed drop-down is disposed.
      if (FMenu == null)
        FMenu = new ContextMenuStrip { Renderer = new TEntryRenderer() };
      ContextMenuStrip lMenu = FMenu;
      lMenu.Items.Clear();
      if (FDataSource != null)
        foreach (BreadCrumbItem lChild in FDataSource)
        {
          ToolStripItem lEntry = lMenu.Items.Add(lChild.Caption);
          lEntry.Click += (s, e) => FBar.NavigateToChild(lIndex, lChild);
        }
      if (lMenu.Items.Count == 0)
        lMenu.Items.Add("(none)").Enabled = false;
      lMenu.Show(this, new Point(ArrowBounds.Left, Height));
    }

    /// <summary>
    /// Mono clips an entry's text to its measured height, which cuts off the underscores (IX_SHIPMENTS_1 showed as
    /// "IX SHIPMENTS 1"): the text is drawn unclipped.
    /// </summary>
    private class TEntryRenderer : ToolStripProfessionalRenderer
    {
      protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
      {
        e.TextFormat |= TextFormatFlags.NoClipping;
        base.OnRenderItemText(e);
      }
    }
  }
}
