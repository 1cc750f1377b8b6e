// Stand-in for DevExpress XtraGrid.Views.Grid's event args and delegates (menus, row style, row height, indicator, header).
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
  public enum GridMenuType { User, Column, Group, Summary, Row, AutoFilter }
  public enum GroupDrawMode { Default, Standard, Office2003, Office }
  [Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2, LiveVertHorzScroll = 3 }

  public class PopupMenuShowingEventArgs : EventArgs
  {
    public PopupMenuShowingEventArgs(GridMenuType aMenuType, GridHitInfo aHitInfo, Point aPoint)
    {
      MenuType = aMenuType; HitInfo = aHitInfo; Point = aPoint; Allow = true;
    }
    public GridMenuType MenuType { get; }
    public GridHitInfo HitInfo { get; }
    public Point Point { get; }
    public DevExpress.Utils.Menu.DXPopupMenu Menu { get; set; }
    public bool Allow { get; set; }
  }
  public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

  public class GridMenuEventArgs : PopupMenuShowingEventArgs
  {
    public GridMenuEventArgs(GridMenuType aMenuType, GridHitInfo aHitInfo, Point aPoint) : base(aMenuType, aHitInfo, aPoint) { }
  }
  public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

  public class RowHeightEventArgs : EventArgs
  {
    public RowHeightEventArgs(int aRowHandle, int aRowHeight) { RowHandle = aRowHandle; RowHeight = aRowHeight; }
    public int RowHandle { get; }
    public int RowHeight { get; set; }
  }
  public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

  public class RowIndicatorCustomDrawEventArgs : CustomDrawObjectEventArgs
  {
    public RowIndicatorCustomDrawEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, int aRowHandle, IndicatorObjectInfoArgs aInfo)
      : base(aCache, aBounds, aAppearance, aInfo) { RowHandle = aRowHandle; }
    public int RowHandle { get; }
    public new IndicatorObjectInfoArgs Info { get { return (IndicatorObjectInfoArgs)base.Info; } }
  }
  public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

  public class RowStyleEventArgs : EventArgs
  {
    public RowStyleEventArgs(int aRowHandle, AppearanceObject aAppearance) { RowHandle = aRowHandle; Appearance = aAppearance; }
    public int RowHandle { get; }
    public AppearanceObject Appearance { get; }
    public bool HighPriority { get; set; }
  }
  public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

  public class ColumnHeaderCustomDrawEventArgs : CustomDrawObjectEventArgs
  {
    public ColumnHeaderCustomDrawEventArgs(GraphicsCache aCache, Rectangle aBounds, AppearanceObject aAppearance, GridColumn aColumn)
      : base(aCache, aBounds, aAppearance, null) { Column = aColumn; }
    public GridColumn Column { get; }
  }
  public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

  public class RowClickEventArgs : System.Windows.Forms.MouseEventArgs
  {
    public RowClickEventArgs(System.Windows.Forms.MouseEventArgs e, int aRowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = aRowHandle; }
    public int RowHandle { get; }
    public bool Handled { get; set; }
  }
  public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
}
