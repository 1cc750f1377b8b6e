// Stand-in for DevExpress XtraTab's XtraTabControl: draws a tab header row and shows the selected XtraTabPage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
  public class XtraTabControl : Control, ISupportInitialize
  {
    private XtraTabPage FSelectedPage;
    private XtraTabPage FPendingPage;
    private DefaultBoolean FShowTabHeader = DefaultBoolean.Default;
    private readonly List<Rectangle> FHeaderBounds = new List<Rectangle>();

    public XtraTabControl()
    {
      // Headers are painted with system colours only, so LookAndFeel and Appearance change nothing
      // in this stub, unlike DevExpress, which draws tabs with its skins.
      SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
      TabPages = new XtraTabPageCollection(this);
      Size = new Size(300, 200);
    }

    public XtraTabPageCollection TabPages { get; }
    public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    public AppearanceObject Appearance { get; } = new AppearanceObject();
    public event TabPageChangedEventHandler SelectedPageChanged;
    public event TabPageChangingEventHandler SelectedPageChanging;

    public DefaultBoolean ShowTabHeader
    {
      get { return FShowTabHeader; }
      set { FShowTabHeader = value; PerformLayout(); Invalidate(); }
    }

    private int HeaderHeight { get { return FShowTabHeader == DefaultBoolean.False ? 0 : Font.Height + 10; } }

    public XtraTabPage SelectedTabPage
    {
      get { return FSelectedPage; }
      set
      {
        if (value != null && !TabPages.Contains(value)) { FPendingPage = value; return; }
        if (value == FSelectedPage) return;
        var lPrev = FSelectedPage;
        var lChanging = new TabPageChangingEventArgs(lPrev, value);
        SelectedPageChanging?.Invoke(this, lChanging);
        if (lChanging.Cancel) return;
        FSelectedPage = value;
        foreach (XtraTabPage lPage in TabPages) lPage.Visible = lPage == value;
        PerformLayout();
        Invalidate();
        SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(lPrev, value));
      }
    }

    public int SelectedTabPageIndex
    {
      get { return FSelectedPage == null ? -1 : TabPages.IndexOf(FSelectedPage); }
      set { SelectedTabPage = value >= 0 && value < TabPages.Count ? TabPages[value] : null; }
    }

    internal void PageAdded(XtraTabPage aPage)
    {
      aPage.Visible = false;
      Controls.Add(aPage);
      if (FSelectedPage == null || aPage == FPendingPage) SelectedTabPage = aPage;
      if (aPage == FPendingPage) FPendingPage = null;
      PerformLayout();
    }

    internal void PageRemoved(XtraTabPage aPage)
    {
      Controls.Remove(aPage);
      if (FSelectedPage == aPage) { FSelectedPage = null; SelectedTabPage = TabPages.Count > 0 ? TabPages[0] : null; }
    }

    protected override void OnLayout(LayoutEventArgs e)
    {
      var lHeader = HeaderHeight;
      var lBounds = new Rectangle(0, lHeader, ClientSize.Width, Math.Max(0, ClientSize.Height - lHeader));
      foreach (XtraTabPage lPage in TabPages) lPage.Bounds = lBounds;
      base.OnLayout(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      FHeaderBounds.Clear();
      if (HeaderHeight == 0) return;
      // Headers sit in one row with no scroll buttons or extra lines when they overflow, unlike
      // DevExpress, which offers both.
      int lX = 2;
      foreach (XtraTabPage lPage in TabPages)
      {
        if (!lPage.PageVisible) { FHeaderBounds.Add(Rectangle.Empty); continue; }
        var lWidth = TextRenderer.MeasureText(lPage.Text ?? "", Font).Width + 16;
        var lRect = new Rectangle(lX, 2, lWidth, HeaderHeight - 2);
        FHeaderBounds.Add(lRect);
        var lSelected = lPage == FSelectedPage;
        using (var lBrush = new SolidBrush(lSelected ? SystemColors.Window : SystemColors.Control)) e.Graphics.FillRectangle(lBrush, lRect);
        e.Graphics.DrawRectangle(SystemPens.ControlDark, lRect);
        TextRenderer.DrawText(e.Graphics, lPage.Text ?? "", Font, lRect, lPage.PageEnabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        lX += lWidth;
      }
      e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, ClientSize.Width, HeaderHeight);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      for (int i = 0; i < FHeaderBounds.Count && i < TabPages.Count; i++)
      {
        if (FHeaderBounds[i].Contains(e.Location) && TabPages[i].PageEnabled) { SelectedTabPage = TabPages[i]; break; }
      }
    }

    /// <summary>
    /// BeginInit does nothing in this stub, whereas DevExpress holds back layout until EndInit.
    /// </summary>
    public void BeginInit() { }
    public void EndInit() { PerformLayout(); }
  }
}
