// Stand-in for DevExpress XtraGrid's GridControl: a WinForms control that shows its MainView's rows over its DataSource.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
  public class GridControl : EditorContainer, ISupportInitialize
  {
    public const int InvalidRowHandle = int.MinValue;
    public const int AutoFilterRowHandle = -999997;
    public const int NewItemRowHandle = -999998;

    private object FDataSource;
    private BaseView FMainView;
    private readonly VScrollBar FVScroll = new VScrollBar { Visible = false };
    private readonly HScrollBar FHScroll = new HScrollBar { Visible = false };
    private bool FInit;

    public GridControl()
    {
      SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
      ViewCollection = new ViewRepositoryCollection(this);
      Controls.Add(FVScroll);
      Controls.Add(FHScroll);
      FVScroll.Scroll += (s, e) => FMainView?.OnScroll();
      FHScroll.Scroll += (s, e) => FMainView?.OnScroll();
      FVScroll.ValueChanged += (s, e) => FMainView?.OnScroll();
      FHScroll.ValueChanged += (s, e) => FMainView?.OnScroll();
      BackColor = SystemColors.Window;
      Size = new Size(400, 200);
    }

    public ViewRepositoryCollection ViewCollection { get; }
    public bool UseEmbeddedNavigator { get; set; }
    /// <summary>
    /// FocusedView always returns the MainView in this stub. In the DevExpress grid it becomes the
    /// detail view that holds focus in a master-detail layout.
    /// </summary>
    public BaseView FocusedView { get { return FMainView; } }
    public BaseView DefaultView { get { return FMainView; } }
    public bool IsFocused { get { return ContainsFocus; } }
    internal VScrollBar VScroll { get { return FVScroll; } }
    internal HScrollBar HScroll { get { return FHScroll; } }

    public object DataSource
    {
      get { return FDataSource; }
      set
      {
        FDataSource = value;
        if (!FInit) ResetViews();
      }
    }

    public string DataMember { get; set; }

    public BaseView MainView
    {
      get { return FMainView; }
      set
      {
        if (FMainView == value) return;
        FMainView = value;
        if (value != null)
        {
          if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
          value.GridControl = this;
          if (!FInit) ResetViews();
        }
        UpdateScrollBars();
        Invalidate();
      }
    }

    private void ResetViews()
    {
      var lColumnView = FMainView as ColumnView;
      lColumnView?.DataSourceReset();
      UpdateScrollBars();
      Invalidate();
    }

    /// <summary>Re-reads the data source (after its contents changed).</summary>
    public void RefreshDataSource()
    {
      FMainView?.RefreshData();
      UpdateScrollBars();
      Invalidate();
    }

    public void ForceInitialize() { if (FMainView != null) ResetViews(); }
    public void BeginUpdate() { FMainView?.BeginUpdate(); }
    public void EndUpdate() { FMainView?.EndUpdate(); }

    /// <summary>The area the view paints in: the client area less the shown scroll bars.</summary>
    internal Rectangle ViewBounds
    {
      get
      {
        var lRect = ClientRectangle;
        if (FVScroll.Visible) lRect.Width -= FVScroll.Width;
        if (FHScroll.Visible) lRect.Height -= FHScroll.Height;
        return lRect;
      }
    }

    internal void UpdateScrollBars()
    {
      if (FMainView == null || FInit) return;
      FMainView.UpdateScrollInfo(FVScroll, FHScroll, ClientRectangle);
      var lClient = ClientRectangle;
      FVScroll.Bounds = new Rectangle(lClient.Right - FVScroll.Width, 0, FVScroll.Width, lClient.Height - (FHScroll.Visible ? FHScroll.Height : 0));
      FHScroll.Bounds = new Rectangle(0, lClient.Bottom - FHScroll.Height, lClient.Width - (FVScroll.Visible ? FVScroll.Width : 0), FHScroll.Height);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      UpdateScrollBars();
      Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      if (FMainView != null) FMainView.Draw(e.Graphics, ViewBounds);
      else e.Graphics.Clear(BackColor);
    }

    protected override bool IsInputKey(Keys aKeyData)
    {
      switch (aKeyData & Keys.KeyCode)
      {
        case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End: case Keys.Space:
          return true;
      }
      return base.IsInputKey(aKeyData);
    }

    protected override void OnMouseDown(MouseEventArgs e) { if (CanFocus && !Focused) Focus(); FMainView?.RaiseMouseDown(DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e)); base.OnMouseDown(e); }
    protected override void OnMouseUp(MouseEventArgs e) { FMainView?.RaiseMouseUp(DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(e)); base.OnMouseUp(e); }
    protected override void OnMouseMove(MouseEventArgs e) { FMainView?.RaiseMouseMove(e); base.OnMouseMove(e); }
    protected override void OnMouseWheel(MouseEventArgs e) { FMainView?.RaiseMouseWheel(e); base.OnMouseWheel(e); }
    protected override void OnMouseEnter(EventArgs e) { FMainView?.RaiseMouseEnter(e); base.OnMouseEnter(e); }
    protected override void OnMouseLeave(EventArgs e) { FMainView?.RaiseMouseLeave(e); base.OnMouseLeave(e); }
    protected override void OnClick(EventArgs e) { FMainView?.RaiseClick(e); base.OnClick(e); }
    protected override void OnDoubleClick(EventArgs e) { FMainView?.RaiseDoubleClick(e); base.OnDoubleClick(e); }
    protected override void OnKeyDown(KeyEventArgs e) { FMainView?.RaiseKeyDown(e); base.OnKeyDown(e); }
    protected override void OnKeyUp(KeyEventArgs e) { FMainView?.RaiseKeyUp(e); base.OnKeyUp(e); }
    protected override void OnKeyPress(KeyPressEventArgs e) { FMainView?.RaiseKeyPress(e); base.OnKeyPress(e); }
    protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); FMainView?.RaiseGotFocus(e); Invalidate(); }
    protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); FMainView?.RaiseLostFocus(e); Invalidate(); }

    public void BeginInit() { FInit = true; }

    public void EndInit()
    {
      FInit = false;
      if (FMainView != null) ResetViews();
    }
  }
}
