// Stand-in for DevExpress XtraGrid.Views.Grid's GridView (painting, hit testing, mouse and keys): an owner-drawn grid.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
  public partial class GridView
  {
    private const int GroupLevelIndent = 14;
    private int FTopIndex;
    private int FLeftOffset;
    private int FAnchorHandle = GridControl.InvalidRowHandle;
    private GridColumn FResizeColumn;
    private int FResizeStartX;
    private int FResizeStartWidth;

    /// <summary>Where the parts of the view are, for one paint or hit test.</summary>
    protected internal class ViewLayout
    {
      public Rectangle Bounds;
      public int IndicatorWidth;
      public int BandHeight;
      public int HeaderHeight;
      public int GroupIndent;
      public Rectangle RowsArea;
      public readonly List<KeyValuePair<GridColumn, Rectangle>> Columns = new List<KeyValuePair<GridColumn, Rectangle>>();
      public readonly List<KeyValuePair<int, Rectangle>> Rows = new List<KeyValuePair<int, Rectangle>>();
      public int ContentWidth;
    }

    protected Font RowFont { get { return Appearance.Row.GetFont(GridControl?.Font ?? Control.DefaultFont); } }
    protected int DefaultRowHeight { get { return RowHeight > 0 ? RowHeight : RowFont.Height + 7; } }
    protected virtual int BandPanelHeight { get { return 0; } }
    private bool ShowHorzLines { get { return OptionsView.ShowHorizontalLines != DefaultBoolean.False; } }
    private bool ShowVertLines { get { return OptionsView.ShowVerticalLines != DefaultBoolean.False; } }

    /// <summary>Row handle of the rows' display position aVisibleIndex, used by painting and scrolling.</summary>
    private int HandleAt(int aVisibleIndex) { return FVisibleRows[aVisibleIndex]; }

    protected int GetRowHeightOf(int aRowHandle)
    {
      var lHeight = DefaultRowHeight;
      if (CalcRowHeight == null) return lHeight;
      var lArgs = new RowHeightEventArgs(aRowHandle, lHeight);
      CalcRowHeight(this, lArgs);
      return Math.Max(4, lArgs.RowHeight);
    }

    /// <summary>Column widths: as set, or stretched to the view's width when ColumnAutoWidth is on.</summary>
    protected internal ViewLayout CalcLayout(Rectangle aBounds)
    {
      EnsureData();
      var lLayout = new ViewLayout { Bounds = aBounds };
      lLayout.IndicatorWidth = OptionsView.ShowIndicator ? (IndicatorWidth > 0 ? IndicatorWidth : 16) : 0;
      lLayout.BandHeight = BandPanelHeight;
      lLayout.HeaderHeight = OptionsView.ShowColumnHeaders ? RowFont.Height + 9 : 0;
      lLayout.GroupIndent = Math.Min(GroupCount, SortInfo.Count) * GroupLevelIndent;
      var lTop = aBounds.Top + lLayout.BandHeight + lLayout.HeaderHeight;
      lLayout.RowsArea = new Rectangle(aBounds.Left, lTop, aBounds.Width, Math.Max(0, aBounds.Bottom - lTop));
      var lColumns = VisibleColumns;
      if (!OptionsView.ShowGroupedColumns && GroupCount > 0) lColumns = lColumns.FindAll(c => GroupIndexOf(c) < 0);
      var lAvailable = aBounds.Width - lLayout.IndicatorWidth - lLayout.GroupIndent;
      var lTotal = 0;
      foreach (var lColumn in lColumns) lTotal += lColumn.Width;
      var lAuto = OptionsView.ColumnAutoWidth && lTotal > 0 && lAvailable > 0;
      var lX = aBounds.Left + lLayout.IndicatorWidth + lLayout.GroupIndent - (lAuto ? 0 : FLeftOffset);
      var lUsed = 0;
      for (int i = 0; i < lColumns.Count; i++)
      {
        var lWidth = lAuto ? (i == lColumns.Count - 1 ? lAvailable - lUsed : (int)((long)lColumns[i].Width * lAvailable / lTotal)) : lColumns[i].Width;
        lUsed += lWidth;
        lLayout.Columns.Add(new KeyValuePair<GridColumn, Rectangle>(lColumns[i], new Rectangle(lX, aBounds.Top + lLayout.BandHeight, lWidth, lLayout.HeaderHeight)));
        lX += lWidth;
      }
      lLayout.ContentWidth = lLayout.IndicatorWidth + lLayout.GroupIndent + (lAuto ? lAvailable : lTotal);
      var lY = lTop;
      for (int i = Math.Max(0, FTopIndex); i < FVisibleRows.Count && lY < aBounds.Bottom; i++)
      {
        var lHandle = HandleAt(i);
        var lHeight = GetRowHeightOf(lHandle);
        lLayout.Rows.Add(new KeyValuePair<int, Rectangle>(lHandle, new Rectangle(aBounds.Left, lY, aBounds.Width, lHeight)));
        lY += lHeight;
      }
      return lLayout;
    }

    private int RowsPerPage(int aAreaHeight) { return Math.Max(1, aAreaHeight / Math.Max(1, DefaultRowHeight)); }

    protected internal override void UpdateScrollInfo(VScrollBar aVertical, HScrollBar aHorizontal, Rectangle aBounds)
    {
      EnsureData();
      var lHeaderHeight = BandPanelHeight + (OptionsView.ShowColumnHeaders ? RowFont.Height + 9 : 0);
      var lPage = RowsPerPage(aBounds.Height - lHeaderHeight);
      var lNeedVertical = VertScrollVisibility == ScrollVisibility.Always || (VertScrollVisibility == ScrollVisibility.Auto && FVisibleRows.Count > lPage);
      var lWidth = aBounds.Width - (lNeedVertical ? aVertical.Width : 0);
      var lLayout = CalcLayout(new Rectangle(aBounds.Left, aBounds.Top, lWidth, aBounds.Height));
      var lNeedHorizontal = HorzScrollVisibility != ScrollVisibility.Never && !OptionsView.ColumnAutoWidth && lLayout.ContentWidth > lWidth;
      if (lNeedHorizontal) lPage = RowsPerPage(aBounds.Height - lHeaderHeight - aHorizontal.Height);
      aVertical.Visible = lNeedVertical;
      aHorizontal.Visible = lNeedHorizontal;
      FTopIndex = Math.Max(0, Math.Min(FTopIndex, FVisibleRows.Count - lPage));
      if (lNeedVertical)
      {
        aVertical.Minimum = 0;
        aVertical.Maximum = Math.Max(0, FVisibleRows.Count - 1);
        aVertical.LargeChange = lPage;
        aVertical.SmallChange = 1;
        aVertical.Value = Math.Min(FTopIndex, aVertical.Maximum);
      }
      else FTopIndex = 0;
      if (lNeedHorizontal)
      {
        aHorizontal.Minimum = 0;
        aHorizontal.Maximum = lLayout.ContentWidth;
        aHorizontal.LargeChange = Math.Max(1, lWidth);
        aHorizontal.SmallChange = 20;
        FLeftOffset = Math.Max(0, Math.Min(FLeftOffset, lLayout.ContentWidth - lWidth));
        aHorizontal.Value = FLeftOffset;
      }
      else FLeftOffset = 0;
    }

    protected internal override void OnScroll()
    {
      if (GridControl == null) return;
      if (GridControl.VScroll.Visible) FTopIndex = GridControl.VScroll.Value;
      if (GridControl.HScroll.Visible) FLeftOffset = GridControl.HScroll.Value;
      Invalidate();
    }

    public int TopRowIndex
    {
      get { return FTopIndex; }
      set { FTopIndex = Math.Max(0, value); GridControl?.UpdateScrollBars(); Invalidate(); }
    }

    public override void MakeRowVisible(int aRowHandle)
    {
      if (GridControl == null) return;
      var lIndex = GetVisibleIndex(aRowHandle);
      if (lIndex < 0) return;
      var lBounds = GridControl.ViewBounds;
      var lPage = RowsPerPage(lBounds.Height - BandPanelHeight - (OptionsView.ShowColumnHeaders ? RowFont.Height + 9 : 0));
      if (lIndex < FTopIndex) FTopIndex = lIndex;
      else if (lIndex >= FTopIndex + lPage) FTopIndex = lIndex - lPage + 1;
      else return;
      GridControl.UpdateScrollBars();
    }

    // ---- painting -----------------------------------------------------------------------------------------

    protected internal override void Draw(Graphics aGraphics, Rectangle aBounds)
    {
      ClearUnboundCache();
      var lLayout = CalcLayout(aBounds);
      var lCache = new GraphicsCache(aGraphics);
      using (var lBrush = new SolidBrush(Appearance.Empty.GetBackColor(SystemColors.Window))) aGraphics.FillRectangle(lBrush, aBounds);
      foreach (var lRow in lLayout.Rows)
      {
        if (IsGroupRow(lRow.Key)) DrawGroupRow(lCache, lLayout, lRow.Key, lRow.Value);
        else DrawDataRow(lCache, lLayout, lRow.Key, lRow.Value);
        if (lLayout.IndicatorWidth > 0) DrawIndicator(lCache, lRow.Key, new Rectangle(lRow.Value.Left, lRow.Value.Top, lLayout.IndicatorWidth, lRow.Value.Height));
      }
      DrawBands(lCache, lLayout);
      if (lLayout.HeaderHeight > 0) DrawHeaders(lCache, lLayout);
      if (BorderStyle != DevExpress.XtraEditors.Controls.BorderStyles.NoBorder) aGraphics.DrawRectangle(SystemPens.ControlDark, aBounds.Left, aBounds.Top, aBounds.Width - 1, aBounds.Height - 1);
    }

    protected virtual void DrawBands(GraphicsCache aCache, ViewLayout aLayout) { }

    private void DrawHeaders(GraphicsCache aCache, ViewLayout aLayout)
    {
      var lGraphics = aCache.Graphics;
      var lTop = aLayout.Bounds.Top + aLayout.BandHeight;
      var lPanel = new Rectangle(aLayout.Bounds.Left, lTop, aLayout.Bounds.Width, aLayout.HeaderHeight);
      using (var lBrush = new SolidBrush(Appearance.HeaderPanel.GetBackColor(SystemColors.Control))) lGraphics.FillRectangle(lBrush, lPanel);
      foreach (var lPair in aLayout.Columns)
      {
        var lColumn = lPair.Key;
        var lRect = lPair.Value;
        if (lRect.Right < aLayout.Bounds.Left || lRect.Left > aLayout.Bounds.Right) continue;
        var lAppearance = new AppearanceObject();
        lAppearance.Assign(Appearance.HeaderPanel);
        if (lColumn.AppearanceHeader.HasBackColor) lAppearance.BackColor = lColumn.AppearanceHeader.BackColor;
        if (lColumn.AppearanceHeader.HasForeColor) lAppearance.ForeColor = lColumn.AppearanceHeader.ForeColor;
        if (lColumn.AppearanceHeader.HasFont) lAppearance.Font = lColumn.AppearanceHeader.Font;
        if (lColumn.AppearanceHeader.Options.UseTextOptions) lAppearance.TextOptions.HAlignment = lColumn.AppearanceHeader.TextOptions.HAlignment;
        var lArgs = new ColumnHeaderCustomDrawEventArgs(aCache, lRect, lAppearance, lColumn);
        CustomDrawColumnHeader?.Invoke(this, lArgs);
        if (lArgs.Handled) continue;
        ControlPaint.DrawBorder(lGraphics, lRect, SystemColors.ControlLightLight, 1, ButtonBorderStyle.Solid, SystemColors.ControlLightLight, 1, ButtonBorderStyle.Solid, SystemColors.ControlDark, 1, ButtonBorderStyle.Solid, SystemColors.ControlDark, 1, ButtonBorderStyle.Solid);
        var lText = Rectangle.Inflate(lRect, -4, 0);
        if (lColumn.SortOrder != ColumnSortOrder.None && GroupIndexOf(lColumn) < 0)
        {
          lText.Width -= 10;
          var lX = lRect.Right - 11;
          var lY = lRect.Top + lRect.Height / 2;
          var lPoints = lColumn.SortOrder == ColumnSortOrder.Ascending
            ? new[] { new Point(lX, lY + 2), new Point(lX + 6, lY + 2), new Point(lX + 3, lY - 2) }
            : new[] { new Point(lX, lY - 2), new Point(lX + 6, lY - 2), new Point(lX + 3, lY + 2) };
          lGraphics.FillPolygon(SystemBrushes.ControlDarkDark, lPoints);
        }
        lAppearance.DrawString(lGraphics, lColumn.GetCaption(), lText, RowFont, SystemColors.ControlText);
      }
    }

    /// <summary>The appearance a data row starts with: the view's row colours, even/odd rows, then RowStyle, then focus/selection.</summary>
    private AppearanceObject GetRowAppearance(int aRowHandle, out bool aHighlighted)
    {
      var lAppearance = new AppearanceObject();
      lAppearance.Assign(Appearance.Row);
      if (!lAppearance.HasBackColor) lAppearance.BackColor = Color.White;
      if (!lAppearance.HasForeColor) lAppearance.ForeColor = Color.Black;
      var lVisibleIndex = GetVisibleIndex(aRowHandle);
      if (OptionsView.EnableAppearanceEvenRow && lVisibleIndex % 2 == 0 && Appearance.EvenRow.HasBackColor) lAppearance.BackColor = Appearance.EvenRow.BackColor;
      if (OptionsView.EnableAppearanceOddRow && lVisibleIndex % 2 == 1 && Appearance.OddRow.HasBackColor) lAppearance.BackColor = Appearance.OddRow.BackColor;
      var lStyle = new RowStyleEventArgs(aRowHandle, lAppearance);
      RowStyle?.Invoke(this, lStyle);
      aHighlighted = false;
      var lFocused = aRowHandle == FocusedRowHandle;
      var lSelected = IsMultiSelect && IsRowSelected(aRowHandle);
      if (lStyle.HighPriority || !(lFocused || lSelected) || !OptionsSelection.EnableAppearanceFocusedRow) return lAppearance;
      var lGridFocused = GridControl != null && GridControl.ContainsFocus;
      if (!lGridFocused && !OptionsSelection.EnableAppearanceHideSelection) return lAppearance;
      var lSource = !lGridFocused ? Appearance.HideSelectionRow : lFocused ? Appearance.FocusedRow : Appearance.SelectedRow;
      lAppearance.BackColor = lSource.GetBackColor(lGridFocused ? (lFocused ? SystemColors.Highlight : Color.FromArgb(90, 140, 215)) : Color.FromArgb(210, 220, 235));
      lAppearance.ForeColor = lSource.GetForeColor(lGridFocused ? SystemColors.HighlightText : Color.Black);
      aHighlighted = true;
      return lAppearance;
    }

    private void DrawDataRow(GraphicsCache aCache, ViewLayout aLayout, int aRowHandle, Rectangle aRowRect)
    {
      var lGraphics = aCache.Graphics;
      bool lHighlighted;
      var lRowAppearance = GetRowAppearance(aRowHandle, out lHighlighted);
      var lLeft = aLayout.Bounds.Left + aLayout.IndicatorWidth;
      var lFill = new Rectangle(lLeft, aRowRect.Top, aRowRect.Right - lLeft, aRowRect.Height);
      using (var lBrush = new SolidBrush(lRowAppearance.BackColor)) lGraphics.FillRectangle(lBrush, lFill);
      var lListIndex = GetDataSourceRowIndex(aRowHandle);
      foreach (var lPair in aLayout.Columns)
      {
        var lColumn = lPair.Key;
        var lCell = new Rectangle(lPair.Value.Left, aRowRect.Top, lPair.Value.Width, aRowRect.Height);
        if (lCell.Right < lLeft || lCell.Left > aRowRect.Right) continue;
        var lValue = GetListValue(lColumn, lListIndex);
        var lText = GetDisplayText(lColumn, lListIndex, lValue);
        var lAppearance = new AppearanceObject();
        lAppearance.Assign(lRowAppearance);
        var lCellAppearance = lColumn.AppearanceCell;
        if (!lHighlighted && lCellAppearance.HasBackColor) lAppearance.BackColor = lCellAppearance.BackColor;
        if (!lHighlighted && lCellAppearance.HasForeColor) lAppearance.ForeColor = lCellAppearance.ForeColor;
        if (lCellAppearance.HasFont) lAppearance.Font = lCellAppearance.Font;
        if (lCellAppearance.Options.UseTextOptions || lCellAppearance.TextOptions.HAlignment != HorzAlignment.Default)
        {
          lAppearance.TextOptions.HAlignment = lCellAppearance.TextOptions.HAlignment;
          lAppearance.TextOptions.WordWrap = lCellAppearance.TextOptions.WordWrap;
          lAppearance.TextOptions.Trimming = lCellAppearance.TextOptions.Trimming;
        }
        if (lAppearance.TextOptions.HAlignment == HorzAlignment.Default && IsNumeric(lValue, lColumn)) lAppearance.TextOptions.HAlignment = HorzAlignment.Far;
        if (lAppearance.TextOptions.Trimming == Trimming.Default) lAppearance.TextOptions.Trimming = Trimming.EllipsisCharacter;
        var lArgs = new RowCellCustomDrawEventArgs(aCache, lCell, lAppearance, aRowHandle, lColumn, lValue, lText);
        CustomDrawCell?.Invoke(this, lArgs);
        if (!lArgs.Handled)
        {
          if (lAppearance.BackColor != lRowAppearance.BackColor) using (var lBrush = new SolidBrush(lAppearance.BackColor)) lGraphics.FillRectangle(lBrush, lCell);
          if (lColumn.ColumnEdit is RepositoryItemCheckEdit) DrawCheck(lGraphics, lCell, lValue);
          else lAppearance.DrawString(lGraphics, lArgs.DisplayText, Rectangle.Inflate(lCell, -3, -1), RowFont, Color.Black);
        }
        if (ShowVertLines) lGraphics.DrawLine(SystemPens.ControlLight, lCell.Right - 1, lCell.Top, lCell.Right - 1, lCell.Bottom - 1);
      }
      if (ShowHorzLines) lGraphics.DrawLine(SystemPens.ControlLight, lLeft, aRowRect.Bottom - 1, aRowRect.Right, aRowRect.Bottom - 1);
      if (aRowHandle == FocusedRowHandle && GridControl != null && GridControl.ContainsFocus && !lHighlighted)
        ControlPaint.DrawFocusRectangle(lGraphics, new Rectangle(lLeft, aRowRect.Top, aRowRect.Right - lLeft, aRowRect.Height - 1));
    }

    private static bool IsNumeric(object aValue, GridColumn aColumn)
    {
      if (aColumn.DisplayFormat.FormatType == FormatType.Numeric) return true;
      return aValue is int || aValue is long || aValue is decimal || aValue is double || aValue is float || aValue is short;
    }

    private static void DrawCheck(Graphics aGraphics, Rectangle aCell, object aValue)
    {
      var lChecked = aValue is bool && (bool)aValue;
      var lSize = Math.Min(13, Math.Min(aCell.Width, aCell.Height) - 2);
      if (lSize <= 2) return;
      var lBox = new Rectangle(aCell.Left + (aCell.Width - lSize) / 2, aCell.Top + (aCell.Height - lSize) / 2, lSize, lSize);
      ControlPaint.DrawCheckBox(aGraphics, lBox, (lChecked ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
    }

    private void DrawGroupRow(GraphicsCache aCache, ViewLayout aLayout, int aRowHandle, Rectangle aRowRect)
    {
      var lGraphics = aCache.Graphics;
      var lGroup = GetGroup(aRowHandle);
      var lLeft = aLayout.Bounds.Left + aLayout.IndicatorWidth + lGroup.Level * GroupLevelIndent;
      var lRect = new Rectangle(lLeft, aRowRect.Top, aRowRect.Right - lLeft, aRowRect.Height);
      var lAppearance = new AppearanceObject();
      lAppearance.Assign(Appearance.GroupRow);
      if (!lAppearance.HasBackColor) lAppearance.BackColor = aRowHandle == FocusedRowHandle && OptionsSelection.EnableAppearanceFocusedRow ? SystemColors.Highlight : Color.FromArgb(235, 238, 245);
      if (!lAppearance.HasForeColor) lAppearance.ForeColor = aRowHandle == FocusedRowHandle && OptionsSelection.EnableAppearanceFocusedRow ? SystemColors.HighlightText : Color.Black;
      if (!lAppearance.HasFont) lAppearance.Font = new Font(RowFont, FontStyle.Bold);
      var lValueText = GetDisplayText(lGroup.Column, lGroup.DataCount > 0 ? GetDataSourceRowIndex(lGroup.FirstDataHandle) : -1, lGroup.Value);
      var lInfo = new GridGroupRowInfo { RowHandle = aRowHandle, Bounds = lRect, Level = lGroup.Level, Column = lGroup.Column, EditValue = lGroup.Value, Expanded = lGroup.Expanded, ChildCount = lGroup.DataCount };
      lInfo.GroupText = lGroup.Column.GetCaption() + ": " + lValueText;
      var lArgs = new RowObjectCustomDrawEventArgs(aCache, lRect, lAppearance, aRowHandle, lInfo);
      CustomDrawGroupRow?.Invoke(this, lArgs);
      if (lArgs.Handled) return;
      using (var lBrush = new SolidBrush(lAppearance.BackColor)) lGraphics.FillRectangle(lBrush, lRect);
      var lTextLeft = lRect.Left + 4;
      if (OptionsView.ShowGroupExpandCollapseButtons)
      {
        var lButton = GroupButtonBounds(lRect);
        lGraphics.FillRectangle(Brushes.White, lButton);
        lGraphics.DrawRectangle(SystemPens.ControlDark, lButton);
        var lMid = lButton.Top + lButton.Height / 2;
        lGraphics.DrawLine(Pens.Black, lButton.Left + 2, lMid, lButton.Right - 2, lMid);
        if (!lGroup.Expanded) lGraphics.DrawLine(Pens.Black, lButton.Left + lButton.Width / 2, lButton.Top + 2, lButton.Left + lButton.Width / 2, lButton.Bottom - 2);
        lTextLeft = lButton.Right + 6;
      }
      lAppearance.TextOptions.HAlignment = HorzAlignment.Near;
      lAppearance.DrawString(lGraphics, lInfo.GroupText, new Rectangle(lTextLeft, lRect.Top, Math.Max(0, lRect.Right - lTextLeft), lRect.Height), RowFont, Color.Black);
      lGraphics.DrawLine(SystemPens.ControlDark, lRect.Left, lRect.Bottom - 1, lRect.Right, lRect.Bottom - 1);
    }

    private static Rectangle GroupButtonBounds(Rectangle aGroupRect) { return new Rectangle(aGroupRect.Left + 3, aGroupRect.Top + (aGroupRect.Height - 9) / 2, 9, 9); }

    private void DrawIndicator(GraphicsCache aCache, int aRowHandle, Rectangle aRect)
    {
      var lGraphics = aCache.Graphics;
      var lInfo = new IndicatorObjectInfoArgs { Bounds = aRect, RowHandle = aRowHandle, ImageIndex = aRowHandle == FocusedRowHandle ? 0 : -1 };
      var lAppearance = new AppearanceObject();
      lAppearance.BackColor = SystemColors.Control;
      var lArgs = new RowIndicatorCustomDrawEventArgs(aCache, aRect, lAppearance, aRowHandle, lInfo);
      CustomDrawRowIndicator?.Invoke(this, lArgs);
      if (lArgs.Handled) return;
      using (var lBrush = new SolidBrush(lAppearance.BackColor)) lGraphics.FillRectangle(lBrush, aRect);
      lGraphics.DrawLine(SystemPens.ControlDark, aRect.Right - 1, aRect.Top, aRect.Right - 1, aRect.Bottom);
      lGraphics.DrawLine(SystemPens.ControlDark, aRect.Left, aRect.Bottom - 1, aRect.Right, aRect.Bottom - 1);
      if (lInfo.ImageIndex >= 0)
      {
        var lX = aRect.Left + aRect.Width / 2 - 2;
        var lY = aRect.Top + aRect.Height / 2;
        lGraphics.FillPolygon(Brushes.Black, new[] { new Point(lX, lY - 4), new Point(lX + 4, lY), new Point(lX, lY + 4) });
      }
      if (!string.IsNullOrEmpty(lInfo.DisplayText)) lAppearance.DrawString(lGraphics, lInfo.DisplayText, aRect, RowFont, Color.Black);
    }

    /// <summary>
    /// These four methods repaint the whole view, whatever row, column or cell they are given;
    /// DevExpress invalidates only the header, row or cell named.
    /// </summary>
    public void InvalidateColumnHeader(GridColumn aColumn) { Invalidate(); }
    public void InvalidateRow(int aRowHandle) { Invalidate(); }
    public void InvalidateRowCell(int aRowHandle, GridColumn aColumn) { Invalidate(); }
    public void InvalidateRows() { Invalidate(); }

    /// <summary>Sets each shown column's width to fit its header and the texts of the loaded rows.</summary>
    public void BestFitColumns()
    {
      if (GridControl == null) return;
      EnsureData();
      using (var lGraphics = GridControl.CreateGraphics())
      {
        foreach (var lColumn in VisibleColumns)
        {
          var lWidth = (int)lGraphics.MeasureString(lColumn.GetCaption(), RowFont).Width + 20;
          for (int i = 0; i < Math.Min(DataRowCount, 500); i++)
          {
            var lListIndex = GetDataSourceRowIndex(i);
            var lText = GetDisplayText(lColumn, lListIndex, GetListValue(lColumn, lListIndex));
            lWidth = Math.Max(lWidth, (int)lGraphics.MeasureString(lText, lColumn.AppearanceCell.GetFont(RowFont)).Width + 10);
          }
          if (!lColumn.OptionsColumn.FixedWidth) lColumn.Width = Math.Min(lWidth, 600);
        }
      }
      LayoutChanged();
    }

    /// <summary>
    /// The column argument is ignored, so every shown column not marked FixedWidth is refitted;
    /// DevExpress fits only the given column.
    /// </summary>
    public void BestFitColumn(GridColumn aColumn) { BestFitColumns(); }

    // ---- hit testing ----------------------------------------------------------------------------------------

    /// <summary>What is under aPoint (grid control coordinates).</summary>
    public GridHitInfo CalcHitInfo(Point aPoint)
    {
      var lInfo = new GridHitInfo { HitPoint = aPoint };
      if (GridControl == null) return lInfo;
      var lBounds = GridControl.ViewBounds;
      if (!lBounds.Contains(aPoint)) return lInfo;
      var lLayout = CalcLayout(lBounds);
      if (aPoint.Y < lBounds.Top + lLayout.BandHeight) { lInfo.HitTest = GridHitTest.BandPanel; lInfo.Band = BandAt(lLayout, aPoint); return lInfo; }
      if (aPoint.Y < lLayout.RowsArea.Top)
      {
        lInfo.HitTest = GridHitTest.ColumnPanel;
        foreach (var lPair in lLayout.Columns)
        {
          if (aPoint.X < lPair.Value.Left || aPoint.X >= lPair.Value.Right) continue;
          lInfo.Column = lPair.Key;
          lInfo.HitTest = aPoint.X >= lPair.Value.Right - 4 ? GridHitTest.ColumnEdge : GridHitTest.Column;
        }
        return lInfo;
      }
      foreach (var lRow in lLayout.Rows)
      {
        if (!lRow.Value.Contains(aPoint)) continue;
        lInfo.RowHandle = lRow.Key;
        if (aPoint.X < lBounds.Left + lLayout.IndicatorWidth) { lInfo.HitTest = GridHitTest.RowIndicator; return lInfo; }
        var lGroup = GetGroup(lRow.Key);
        if (lGroup != null)
        {
          var lLeft = lBounds.Left + lLayout.IndicatorWidth + lGroup.Level * GroupLevelIndent;
          var lButton = GroupButtonBounds(new Rectangle(lLeft, lRow.Value.Top, lRow.Value.Right - lLeft, lRow.Value.Height));
          lButton.Inflate(2, 2);
          lInfo.HitTest = OptionsView.ShowGroupExpandCollapseButtons && lButton.Contains(aPoint) ? GridHitTest.RowGroupButton : GridHitTest.Row;
          return lInfo;
        }
        lInfo.HitTest = GridHitTest.Row;
        foreach (var lPair in lLayout.Columns)
        {
          if (aPoint.X >= lPair.Value.Left && aPoint.X < lPair.Value.Right) { lInfo.Column = lPair.Key; lInfo.HitTest = GridHitTest.RowCell; }
        }
        return lInfo;
      }
      lInfo.HitTest = GridHitTest.EmptyRow;
      return lInfo;
    }

    protected virtual object BandAt(ViewLayout aLayout, Point aPoint) { return null; }

    public GridHitInfo CalcHitInfo(int aX, int aY) { return CalcHitInfo(new Point(aX, aY)); }

    // ---- input --------------------------------------------------------------------------------------------

    protected internal override void RaiseMouseDown(MouseEventArgs e)
    {
      base.RaiseMouseDown(e);
      if ((e as DXMouseEventArgs)?.Handled == true) return;
      var lHit = CalcHitInfo(e.Location);
      if (e.Button == MouseButtons.Left && lHit.HitTest == GridHitTest.ColumnEdge && OptionsCustomization.AllowColumnResizing && lHit.Column.OptionsColumn.AllowSize && CanResize(lHit.Column))
      {
        FResizeColumn = lHit.Column;
        FResizeStartX = e.X;
        FResizeStartWidth = lHit.Column.Width;
      }
      else if (e.Button == MouseButtons.Left && lHit.HitTest == GridHitTest.Column) HeaderClicked(lHit.Column);
      else if (lHit.InRow)
      {
        if (e.Button == MouseButtons.Left && lHit.HitTest == GridHitTest.RowGroupButton) SetRowExpanded(lHit.RowHandle, !GetRowExpanded(lHit.RowHandle));
        else RowMouseDown(lHit, e);
      }
    }

    /// <summary>
    /// A plain left click is the only sort gesture: Shift does not add the column to the existing
    /// sort and Ctrl does not clear it, as they do in DevExpress. A click only toggles the order
    /// (ascending first when unsorted) and replaces the non-group sort.
    /// </summary>
    private void HeaderClicked(GridColumn aColumn)
    {
      if (!OptionsCustomization.AllowSort || !aColumn.OptionsColumn.AllowSort) return;
      var lOrder = aColumn.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
      var lGroupIndex = GroupIndexOf(aColumn);
      if (lGroupIndex >= 0)
      {
        var lInfos = new List<GridColumnSortInfo>();
        for (int i = 0; i < SortInfo.Count; i++) lInfos.Add(i == lGroupIndex ? new GridColumnSortInfo(aColumn, lOrder) : SortInfo[i]);
        SortInfo.ClearSorting();
        SortInfo.AddRange(lInfos.ToArray());
      }
      else SortInfo.SetSingle(aColumn, lOrder, GroupCount);
    }

    private void RowMouseDown(GridHitInfo aHit, MouseEventArgs e)
    {
      var lHandle = aHit.RowHandle;
      var lControl = (Control.ModifierKeys & Keys.Control) != 0;
      var lShift = (Control.ModifierKeys & Keys.Shift) != 0;
      if (IsMultiSelect && IsDataRow(lHandle))
      {
        if (e.Button == MouseButtons.Right) { if (!IsRowSelected(lHandle)) SelectOnly(lHandle); }
        else if (lControl) { if (IsRowSelected(lHandle)) UnselectRow(lHandle); else SelectRow(lHandle); FAnchorHandle = lHandle; }
        else if (lShift && IsValidRowHandle(FAnchorHandle)) { ClearSelectionSilently(); SelectRange(FAnchorHandle, lHandle); }
        else { SelectOnly(lHandle); FAnchorHandle = lHandle; }
      }
      if (aHit.Column != null && aHit.Column.OptionsColumn.AllowFocus) FocusedColumn = aHit.Column;
      FocusedRowHandle = lHandle;
      if (e.Button == MouseButtons.Left && e.Clicks == 1) RowCellClick?.Invoke(this, new RowCellClickEventArgs(e, lHandle, aHit.Column) { CellValue = GetRowCellValue(lHandle, aHit.Column) });
      if (e.Button == MouseButtons.Left && aHit.InRowCell && aHit.Column.ColumnEdit is RepositoryItemCheckEdit) ToggleCheckCell(lHandle, aHit.Column);
      if (e.Button == MouseButtons.Left && aHit.InRowCell && aHit.Column.ColumnEdit is RepositoryItemSpinEdit) ShowSpinEditor(lHandle, aHit.Column);
    }

    private void ClearSelectionSilently() { foreach (var lHandle in GetSelectedRows()) UnselectRow(lHandle); }

    /// <summary>A click into an editable check-box cell: ShowingEditor, then the check box's CheckedChanged with the new state.</summary>
    private void ToggleCheckCell(int aRowHandle, GridColumn aColumn)
    {
      if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !aColumn.OptionsColumn.AllowEdit || aColumn.OptionsColumn.ReadOnly) return;
      if (!RaiseShowingEditor()) return;
      var lRepository = (RepositoryItemCheckEdit)aColumn.ColumnEdit;
      if (lRepository.ReadOnly) return;
      var lValue = GetRowCellValue(aRowHandle, aColumn);
      var lNew = !(lValue is bool && (bool)lValue);
      using (var lEditor = new DevExpress.XtraEditors.CheckEdit())
      {
        lEditor.Checked = lNew;
        lRepository.RaiseCheckedChanged(lEditor);
      }
      if (!aColumn.IsUnbound) SetRowCellValue(aRowHandle, aColumn, lNew);
      RefreshRow(aRowHandle);
    }

    /// <summary>
    /// A click into an editable spin-edit cell: ShowingEditor, then a SpinEdit over the cell. Its number becomes the cell's
    /// value (of the cell's own type) when Return is pressed or the editor is left; Escape drops it.
    /// </summary>
    private void ShowSpinEditor(int aRowHandle, GridColumn aColumn)
    {
      var lRepository = (RepositoryItemSpinEdit)aColumn.ColumnEdit;
      if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !aColumn.OptionsColumn.AllowEdit || aColumn.OptionsColumn.ReadOnly || lRepository.ReadOnly) return;
      if (!RaiseShowingEditor()) return;
      var lLayout = CalcLayout(GridControl.ViewBounds);
      var lCell = lLayout.Columns.Find(p => p.Key == aColumn).Value;
      var lRow = lLayout.Rows.Find(p => p.Key == aRowHandle).Value;
      var lValue = GetRowCellValue(aRowHandle, aColumn);
      var lEditor = new DevExpress.XtraEditors.SpinEdit { Bounds = new Rectangle(lCell.Left, lRow.Top, lCell.Width, lRow.Height) };
      lEditor.Properties.MinValue = lRepository.MinValue;
      lEditor.Properties.MaxValue = lRepository.MaxValue;
      lEditor.Properties.IsFloatValue = lRepository.IsFloatValue;
      lEditor.Properties.Increment = lRepository.Increment;
      lEditor.EditValue = lValue;
      var lClosed = false;
      Action<bool> lClose = aKeep =>
      {
        if (lClosed) return;
        lClosed = true;
        if (aKeep) SetRowCellValue(aRowHandle, aColumn, lValue == null ? lEditor.EditValue : Convert.ChangeType(lEditor.EditValue, lValue.GetType()));
        lEditor.Visible = false;
        GridControl.Focus();
        GridControl.BeginInvoke((Action)(() => { GridControl.Controls.Remove(lEditor); lEditor.Dispose(); }));
      };
      lEditor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape) { e.Handled = true; lClose(e.KeyCode == Keys.Return); } };
      lEditor.Leave += (s, e) => lClose(true);
      GridControl.Controls.Add(lEditor);
      lEditor.Focus();
      lEditor.SelectAll();
    }

    protected internal override void RaiseMouseUp(MouseEventArgs e)
    {
      if (FResizeColumn != null) { FResizeColumn = null; GridControl.Capture = false; }
      base.RaiseMouseUp(e);
      if (e.Button == MouseButtons.Right && (e as DXMouseEventArgs)?.Handled != true) RaiseMenu(e.Location);
    }

    private void RaiseMenu(Point aPoint)
    {
      var lHit = CalcHitInfo(aPoint);
      var lType = lHit.InColumnPanel ? GridMenuType.Column : lHit.InGroupRow ? GridMenuType.Group : lHit.InRow ? GridMenuType.Row : GridMenuType.User;
      var lArgs = new GridMenuEventArgs(lType, lHit, aPoint);
      PopupMenuShowing?.Invoke(this, lArgs);
      ShowGridMenu?.Invoke(this, lArgs);
    }

    protected internal override void RaiseMouseMove(MouseEventArgs e)
    {
      if (FResizeColumn != null)
      {
        Resize(FResizeStartWidth + e.X - FResizeStartX);
        GridControl.UpdateScrollBars();
      }
      else if (GridControl != null && OptionsCustomization.AllowColumnResizing)
        GridControl.Cursor = CalcHitInfo(e.Location).HitTest == GridHitTest.ColumnEdge ? Cursors.VSplit : Cursors.Default;
      base.RaiseMouseMove(e);
    }

    #region Column borders dragged with ColumnAutoWidth
    private GridColumn FResizeNext;
    private int FResizeNextStartWidth;

    /// <summary>
    /// Whether aColumn's right border can be dragged. With ColumnAutoWidth the shown widths become the columns' widths
    /// and the column right of aColumn gives or takes what it gains (the last column's border stays).
    /// </summary>
    private bool CanResize(GridColumn aColumn)
    {
      FResizeNext = null;
      if (!OptionsView.ColumnAutoWidth) return true;
      var lColumns = CalcLayout(GridControl.ViewBounds).Columns;
      var lIndex = lColumns.FindIndex(p => p.Key == aColumn);
      if (lIndex < 0 || lIndex == lColumns.Count - 1) return false;
      foreach (var lPair in lColumns) lPair.Key.Width = lPair.Value.Width;
      FResizeNext = lColumns[lIndex + 1].Key;
      FResizeNextStartWidth = FResizeNext.Width;
      return true;
    }

    private void Resize(int aWidth)
    {
      if (FResizeNext != null) aWidth = Math.Min(aWidth, FResizeStartWidth + FResizeNextStartWidth - FResizeNext.MinWidth);
      FResizeColumn.Width = Math.Max(FResizeColumn.MinWidth, aWidth);
      if (FResizeNext != null) FResizeNext.Width = FResizeStartWidth + FResizeNextStartWidth - FResizeColumn.Width;
    }
    #endregion

    protected internal override void RaiseMouseWheel(MouseEventArgs e)
    {
      FTopIndex = Math.Max(0, FTopIndex - Math.Sign(e.Delta) * 3);
      GridControl?.UpdateScrollBars();
      Invalidate();
      base.RaiseMouseWheel(e);
    }

    protected internal override void RaiseDoubleClick(EventArgs e)
    {
      if (GridControl != null)
      {
        var lHit = CalcHitInfo(GridControl.PointToClient(Control.MousePosition));
        if (lHit.InGroupRow && lHit.HitTest != GridHitTest.RowGroupButton) SetRowExpanded(lHit.RowHandle, !GetRowExpanded(lHit.RowHandle));
        // RowClick is raised only from a double-click, always with Clicks set to 2, while single
        // clicks raise only RowCellClick. DevExpress raises RowClick for single clicks as well.
        if (lHit.InRow) RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(MouseButtons.Left, 2, lHit.HitPoint.X, lHit.HitPoint.Y, 0), lHit.RowHandle));
      }
      base.RaiseDoubleClick(e);
    }

    protected internal override void RaiseKeyDown(KeyEventArgs e)
    {
      base.RaiseKeyDown(e);
      if (e.Handled) return;
      var lPage = GridControl == null ? 10 : RowsPerPage(GridControl.ViewBounds.Height);
      var lBefore = FocusedRowHandle;
      switch (e.KeyCode)
      {
        case Keys.Up: MoveBy(-1); break;
        case Keys.Down: MoveBy(1); break;
        case Keys.PageUp: MoveBy(-lPage); break;
        case Keys.PageDown: MoveBy(lPage); break;
        case Keys.Home: if (e.Control) MoveFirst(); break;
        case Keys.End: if (e.Control) MoveLast(); break;
        case Keys.Left: if (IsGroupRow(FocusedRowHandle)) SetRowExpanded(FocusedRowHandle, false); break;
        case Keys.Right: if (IsGroupRow(FocusedRowHandle)) SetRowExpanded(FocusedRowHandle, true); break;
        case Keys.A: if (e.Control && IsMultiSelect) SelectAll(); break;
        case Keys.Space:
          if (FocusedColumn != null && FocusedColumn.ColumnEdit is RepositoryItemCheckEdit && IsDataRow(FocusedRowHandle)) ToggleCheckCell(FocusedRowHandle, FocusedColumn);
          break;
        default: return;
      }
      if (IsMultiSelect && FocusedRowHandle != lBefore && IsDataRow(FocusedRowHandle))
      {
        if (e.Shift && IsValidRowHandle(FAnchorHandle)) { ClearSelectionSilently(); SelectRange(FAnchorHandle, FocusedRowHandle); }
        else if (!e.Control) { SelectOnly(FocusedRowHandle); FAnchorHandle = FocusedRowHandle; }
      }
      e.Handled = true;
    }
  }
}
