// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo's hit info, group row info and indicator info.
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
  /// <summary>
  /// Fewer kinds than DevExpress's GridHitTest, which also has values such as Footer, RowFooter,
  /// RowPreview and FilterPanel that this stub lacks.
  /// </summary>
  public enum GridHitTest { None, Column, ColumnEdge, ColumnPanel, ColumnButton, RowCell, RowIndicator, Row, RowEdge, GroupPanel, EmptyRow, RowGroupButton, Band, BandPanel, VScrollBar, HScrollBar }

  public class GridHitInfo
  {
    public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
    public GridHitTest HitTest { get; internal set; }
    public int RowHandle { get; internal set; }
    public GridColumn Column { get; internal set; }
    public Point HitPoint { get; internal set; }
    public object Band { get; internal set; }
    public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.RowGroupButton || HitTest == GridHitTest.RowEdge; } }
    public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
    public bool InDataRow { get { return InRow && RowHandle >= 0; } }
    public bool InGroupRow { get { return InRow && RowHandle < 0 && RowHandle != GridControl.InvalidRowHandle; } }
    public bool InColumn { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnEdge; } }
    public bool InColumnPanel { get { return InColumn || HitTest == GridHitTest.ColumnPanel; } }
    public bool IsValid { get { return HitTest != GridHitTest.None; } }
  }
}
