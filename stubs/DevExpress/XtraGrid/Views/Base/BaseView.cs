// Stand-in for DevExpress XtraGrid.Views.Base's BaseView: a view a GridControl shows; receives its painting and input.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
  public class BaseView : Component, ISupportInitialize
  {
    private GridControl FGridControl;
    private int FLockUpdate;

    public string Name { get; set; }
    public object Tag { get; set; }
    public BorderStyles BorderStyle { get; set; }
    public string ViewCaption { get; set; }
    public bool IsInitializing { get; private set; }

    public event MouseEventHandler MouseDown;
    public event MouseEventHandler MouseUp;
    public event MouseEventHandler MouseMove;
    public event MouseEventHandler MouseWheel;
    public event EventHandler MouseEnter;
    public event EventHandler MouseLeave;
    public event EventHandler Click;
    public event EventHandler DoubleClick;
    public event KeyEventHandler KeyDown;
    public event KeyEventHandler KeyUp;
    public event KeyPressEventHandler KeyPress;
    public event EventHandler DataSourceChanged;
    public event EventHandler GotFocus;
    public event EventHandler LostFocus;

    public GridControl GridControl
    {
      get { return FGridControl; }
      set
      {
        if (FGridControl == value) return;
        FGridControl = value;
        if (value != null && value.MainView == null) value.MainView = this;
        OnGridControlChanged();
      }
    }

    public virtual int RowCount { get { return 0; } }
    public bool IsFocusedView { get { return FGridControl != null && FGridControl.FocusedView == this; } }
    protected bool IsLockUpdate { get { return FLockUpdate > 0 || IsInitializing; } }

    protected virtual void OnGridControlChanged() { RefreshData(); }
    internal void RaiseDataSourceChanged() { DataSourceChanged?.Invoke(this, EventArgs.Empty); }

    public virtual void RefreshData() { Invalidate(); }
    public virtual void LayoutChanged() { if (!IsLockUpdate) { FGridControl?.UpdateScrollBars(); Invalidate(); } }
    public void Invalidate() { if (!IsLockUpdate) FGridControl?.Invalidate(); }
    public void BeginUpdate() { FLockUpdate++; }
    public void EndUpdate() { if (--FLockUpdate <= 0) { FLockUpdate = 0; RefreshData(); LayoutChanged(); } }
    public void BeginDataUpdate() { BeginUpdate(); }
    public void EndDataUpdate() { EndUpdate(); }
    public void Focus() { FGridControl?.Focus(); }

    public virtual void BeginInit() { IsInitializing = true; }
    public virtual void EndInit() { IsInitializing = false; RefreshData(); LayoutChanged(); }

    // Painting and input the GridControl hands to its main view.
    protected internal virtual void Draw(Graphics aGraphics, Rectangle aBounds) { }
    protected internal virtual void UpdateScrollInfo(VScrollBar aVertical, HScrollBar aHorizontal, Rectangle aBounds) { aVertical.Visible = false; aHorizontal.Visible = false; }
    protected internal virtual void OnScroll() { Invalidate(); }
    protected internal virtual void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
    protected internal virtual void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
    protected internal virtual void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
    protected internal virtual void RaiseMouseWheel(MouseEventArgs e) { MouseWheel?.Invoke(this, e); }
    protected internal virtual void RaiseMouseEnter(EventArgs e) { MouseEnter?.Invoke(this, e); }
    protected internal virtual void RaiseMouseLeave(EventArgs e) { MouseLeave?.Invoke(this, e); }
    protected internal virtual void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
    protected internal virtual void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
    protected internal virtual void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
    protected internal virtual void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
    protected internal virtual void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
    protected internal virtual void RaiseGotFocus(EventArgs e) { GotFocus?.Invoke(this, e); }
    protected internal virtual void RaiseLostFocus(EventArgs e) { LostFocus?.Invoke(this, e); }

    // Layout persistence (column order, widths, visibility and sorting) as XML.
    public virtual void SaveLayoutToXml(string aFileName) { using (var lStream = File.Create(aFileName)) SaveLayoutToStream(lStream); }
    public virtual void RestoreLayoutFromXml(string aFileName) { if (File.Exists(aFileName)) using (var lStream = File.OpenRead(aFileName)) RestoreLayoutFromStream(lStream); }
    /// <summary>
    /// This writes nothing, so SaveLayoutToXml leaves an empty file; the DevExpress view writes its
    /// column layout as XML here.
    /// </summary>
    public virtual void SaveLayoutToStream(Stream aStream) { }
    /// <summary>
    /// This ignores the stream and changes no layout, unlike DevExpress, which reads a saved layout
    /// back and applies it to the view.
    /// </summary>
    public virtual void RestoreLayoutFromStream(Stream aStream) { }
  }
}
