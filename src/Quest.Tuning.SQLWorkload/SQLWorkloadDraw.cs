using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// The colours, brushes and fonts the workload screens draw improvements (better: green, worse: red) with, and
  /// the custom drawing of grid cells and headers they share.
  /// </summary>
  public static class SQLWorkloadDraw
  {
    public static Color Better = Color.FromArgb(124, 200, 112);
    public static Color Worse = Color.FromArgb(236, 112, 99);
    public static Color DarkBetter = Color.FromArgb(46, 125, 50);
    public static Color DarkWorse = Color.FromArgb(183, 28, 28);
    public static Brush BrushBetter = new SolidBrush(Better);
    public static Brush BrushWorse = new SolidBrush(Worse);
    public static Brush BrushBlack = new SolidBrush(Color.Black);
    public static Brush BrushWhite = new SolidBrush(Color.White);
    public static Brush BrushTransparent = new SolidBrush(Color.Transparent);
    public static Pen PenBetterBorder = new Pen(DarkBetter);
    public static Pen PenWorseBorder = new Pen(DarkWorse);
    public static Font FontNormal = new Font(SystemFonts.DefaultFont, FontStyle.Regular);
    public static Font FontBold = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
    public static Font FontUnderlined = new Font(SystemFonts.DefaultFont, FontStyle.Underline);

    /// <summary>
    /// Shows a cell that leads to a detail page as a link: its text blue and underlined. Only the cell's appearance is
    /// set; the grid draws the text, so a caller may still change the appearance after this.
    /// </summary>
    public static void DrawNavigateColumn(GridView aView, RowCellCustomDrawEventArgs e)
    {
      e.Appearance.ForeColor = Color.Blue;
      e.Appearance.Font = FontUnderlined;
    }

    /// <summary>
    /// The check box drawn in a selection column's header (for "select all").
    /// </summary>
    public static RepositoryItemCheckEdit InitGridColumnHeaderCheckBox(GridControl aGrid)
    {
      return new RepositoryItemCheckEdit();
    }

    /// <summary>
    /// Draws the header of the selection column (aIsSelectColumn) as a check box, checked when aAllSelected.
    /// </summary>
    public static void DrawGridColumnHeaderCheckBox(bool aIsSelectColumn, Graphics aGraphics, RepositoryItemCheckEdit aCheckEdit, ColumnHeaderCustomDrawEventArgs e, bool aAllSelected)
    {
      if (!aIsSelectColumn)
      {
        return;
      }
      Rectangle lBounds = e.Bounds;
      aGraphics.FillRectangle(SystemBrushes.Control, lBounds);
      ControlPaint.DrawBorder3D(aGraphics, lBounds, Border3DStyle.RaisedInner);
      Rectangle lBox = new Rectangle(lBounds.X + (lBounds.Width - 13) / 2, lBounds.Y + (lBounds.Height - 13) / 2, 13, 13);
      ControlPaint.DrawCheckBox(aGraphics, lBox, aAllSelected ? ButtonState.Checked | ButtonState.Flat : ButtonState.Normal | ButtonState.Flat);
      e.Handled = true;
    }

    /// <summary>
    /// Whether the mouse is over aColumn's header.
    /// </summary>
    public static bool IsHitColumnHeader(GridColumn aColumn, MouseEventArgs e)
    {
      GridView lView = aColumn == null ? null : aColumn.View as GridView;
      if (lView == null)
      {
        return false;
      }
      GridHitInfo lHit = lView.CalcHitInfo(e.Location);
      return lHit.InColumn && lHit.Column == aColumn;
    }
  }
}
