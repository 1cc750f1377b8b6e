using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's grid: draws percentage bars in cells (DrawImprovedBar) and reports a double-click on a data row as
  /// the row's "ViewDetail" action (QA_FireActionEvent).
  /// </summary>
  public class DevExpressGridControl : GridControl
  {
    public const string cActionViewDetail = "ViewDetail";

    public event QA_FireActionEventHandler QA_FireActionEvent;

    protected override void OnDoubleClick(EventArgs e)
    {
      base.OnDoubleClick(e);
      GridView lView = MainView as GridView;
      if (lView == null || QA_FireActionEvent == null)
        return;
      GridHitInfo lHit = lView.CalcHitInfo(PointToClient(Control.MousePosition));
      if (lHit.InRow && lView.IsDataRow(lHit.RowHandle))
        QA_FireActionEvent(lHit.RowHandle, lHit.Column != null ? lHit.Column.AbsoluteIndex : -1, cActionViewDetail);
    }

    /// <summary>
    /// Paints the cell of e as a bar aBarWidth wide at the cell's right end (BarRightHost): aBackBrush behind,
    /// aPercent (0..1) of it filled with aBarBrush and outlined with aBarBorderPen, aText right-aligned on it.
    /// </summary>
    public void DrawImprovedBar(RowCellCustomDrawEventArgs e, GridBarDisplayStyle aStyle, Brush aBackBrush, Brush aBarBrush, Brush aTextBrush, Pen aBarBorderPen, string aText, int aBarWidth, double aPercent)
    {
      Graphics lGraphics = e.Graphics;
      Rectangle lCell = e.Bounds;
      using (SolidBrush lCellBrush = new SolidBrush(e.Appearance.GetBackColor(Color.White)))
        lGraphics.FillRectangle(lCellBrush, lCell);
      int lWidth = Math.Max(0, Math.Min(aBarWidth + 4, lCell.Width - 4));
      Rectangle lBar = new Rectangle(lCell.Right - lWidth - 2, lCell.Top + 2, lWidth, Math.Max(0, lCell.Height - 4));
      if (aBackBrush != null)
        lGraphics.FillRectangle(aBackBrush, lBar);
      double lPercent = double.IsNaN(aPercent) ? 0 : Math.Max(0, Math.Min(1, aPercent));
      int lFill = (int)Math.Round(lBar.Width * lPercent);
      if (lFill > 0 && lBar.Height > 0)
      {
        Rectangle lFilled = new Rectangle(lBar.Left, lBar.Top, lFill, lBar.Height);
        if (aBarBrush != null)
          lGraphics.FillRectangle(aBarBrush, lFilled);
        if (aBarBorderPen != null)
          lGraphics.DrawRectangle(aBarBorderPen, lFilled.Left, lFilled.Top, lFilled.Width - 1, lFilled.Height - 1);
      }
      if (!string.IsNullOrEmpty(aText))
        using (StringFormat lFormat = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
          lGraphics.DrawString(aText, e.Appearance.GetFont(Font), aTextBrush ?? Brushes.Black, lBar, lFormat);
      e.Handled = true;
    }
  }
}
