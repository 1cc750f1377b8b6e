// Stand-in for DevExpress XtraGrid.Views.Grid's GridView: the grid's columns/options/events; painting and input are in GridView.Draw.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
  public partial class GridView : ColumnView
  {
    private int FGroupCount;

    public GridView() { OptionsCustomization = CreateOptionsCustomization(); }
    public GridView(GridControl aGridControl) : this() { GridControl = aGridControl; }

    protected virtual GridOptionsCustomization CreateOptionsCustomization() { return new GridOptionsCustomization(); }

    public GridOptionsView OptionsView { get; } = new GridOptionsView();
    public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
    public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
    public GridOptionsCustomization OptionsCustomization { get; }
    public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
    public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
    public GridViewAppearances Appearance { get; } = new GridViewAppearances();
    public ScrollStyleFlags ScrollStyle { get; set; }
    public int IndicatorWidth { get; set; } = -1;
    public int RowHeight { get; set; } = -1;
    public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";

    public event RowCellCustomDrawEventHandler CustomDrawCell;
    public event GridMenuEventHandler ShowGridMenu;
    public event PopupMenuShowingEventHandler PopupMenuShowing;
    public event RowHeightEventHandler CalcRowHeight;
    public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
    public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
    public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
    public event RowAllowEventHandler GroupRowCollapsing;
    public event RowAllowEventHandler GroupRowExpanding;
    public event RowStyleEventHandler RowStyle;
    public event RowClickEventHandler RowClick;
    public event RowCellClickEventHandler RowCellClick;

    public override bool IsMultiSelect { get { return OptionsSelection.MultiSelect; } }
    protected override int GroupColumnCount { get { return FGroupCount; } }

    /// <summary>The first GroupCount sort columns group the rows.</summary>
    public int GroupCount
    {
      get { return FGroupCount; }
      set { FGroupCount = Math.Max(0, value); if (!IsInitializing) RefreshData(); }
    }

    public override int GroupIndexOf(GridColumn aColumn)
    {
      var lIndex = SortInfo.IndexOf(aColumn);
      return lIndex >= 0 && lIndex < FGroupCount ? lIndex : -1;
    }

    public void ExpandAllGroups() { foreach (var lGroup in FGroups) lGroup.Expanded = true; RebuildVisibleRows(); }
    public void CollapseAllGroups() { foreach (var lGroup in FGroups) lGroup.Expanded = false; RebuildVisibleRows(); }
    public bool GetRowExpanded(int aRowHandle) { var lGroup = GetGroup(aRowHandle); return lGroup == null || lGroup.Expanded; }

    public void SetRowExpanded(int aRowHandle, bool aExpanded)
    {
      var lGroup = GetGroup(aRowHandle);
      if (lGroup == null || lGroup.Expanded == aExpanded) return;
      var lArgs = new RowAllowEventArgs(aRowHandle, true);
      (aExpanded ? GroupRowExpanding : GroupRowCollapsing)?.Invoke(this, lArgs);
      if (!lArgs.Allow) return;
      lGroup.Expanded = aExpanded;
      RebuildVisibleRows();
    }

    public int GetChildRowCount(int aRowHandle) { var lGroup = GetGroup(aRowHandle); return lGroup == null ? 0 : lGroup.Children.Count > 0 ? lGroup.Children.Count : lGroup.DataCount; }

    public int GetChildRowHandle(int aRowHandle, int aChildIndex)
    {
      var lGroup = GetGroup(aRowHandle);
      if (lGroup == null) return GridControl.InvalidRowHandle;
      return lGroup.Children.Count > 0 ? lGroup.Children[aChildIndex].Handle : lGroup.FirstDataHandle + aChildIndex;
    }

    public int GetRowLevel(int aRowHandle) { var lGroup = GetGroup(aRowHandle); return lGroup != null ? lGroup.Level : FGroupCount; }

    protected override void BuildData()
    {
      base.BuildData();
      if (!OptionsBehavior.AutoExpandAllGroups) return;
      foreach (var lGroup in FGroups) lGroup.Expanded = true;
    }

    // ---- layout persistence --------------------------------------------------------------------------------

    /// <summary>Writes the columns' visible index, width and sort order as XML.</summary>
    public override void SaveLayoutToStream(Stream aStream)
    {
      // This stub writes its own small XML with only each column's name (falling back to the field
      // name), visible index, width and sort order. DevExpress saves far more of the view's
      // layout, such as view options and grouping.
      var lDocument = new XmlDocument();
      var lRoot = lDocument.AppendChild(lDocument.CreateElement("GridLayout"));
      foreach (GridColumn lColumn in Columns)
      {
        var lNode = (XmlElement)lRoot.AppendChild(lDocument.CreateElement("Column"));
        lNode.SetAttribute("Name", lColumn.Name ?? lColumn.FieldName);
        lNode.SetAttribute("VisibleIndex", lColumn.VisibleIndex.ToString());
        lNode.SetAttribute("Width", lColumn.Width.ToString());
        lNode.SetAttribute("SortOrder", lColumn.SortOrder.ToString());
      }
      lDocument.Save(aStream);
    }

    /// <summary>
    /// This stub restores only column widths and visible positions, and hides columns whose saved
    /// index is negative. It does not read the SortOrder attribute back, while DevExpress restores
    /// sorting along with the rest of the saved layout.
    /// </summary>
    public override void RestoreLayoutFromStream(Stream aStream)
    {
      var lDocument = new XmlDocument();
      try { lDocument.Load(aStream); }
      catch (XmlException) { return; }
      var lNodes = lDocument.SelectNodes("/GridLayout/Column");
      if (lNodes == null) return;
      var lVisible = new List<KeyValuePair<int, GridColumn>>();
      BeginUpdate();
      try
      {
        foreach (XmlElement lNode in lNodes)
        {
          var lName = lNode.GetAttribute("Name");
          var lColumn = Columns.ColumnByName(lName) ?? Columns.ColumnByFieldName(lName);
          if (lColumn == null) continue;
          int lWidth;
          if (int.TryParse(lNode.GetAttribute("Width"), out lWidth)) lColumn.Width = lWidth;
          int lIndex;
          if (int.TryParse(lNode.GetAttribute("VisibleIndex"), out lIndex))
          {
            if (lIndex >= 0) lVisible.Add(new KeyValuePair<int, GridColumn>(lIndex, lColumn));
            else lColumn.Visible = false;
          }
        }
        lVisible.Sort((a, b) => a.Key.CompareTo(b.Key));
        foreach (var lPair in lVisible) lPair.Value.VisibleIndex = lPair.Key;
      }
      finally { EndUpdate(); }
    }
  }

  public class RowCellClickEventArgs : System.Windows.Forms.MouseEventArgs
  {
    public RowCellClickEventArgs(System.Windows.Forms.MouseEventArgs e, int aRowHandle, GridColumn aColumn) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = aRowHandle; Column = aColumn; }
    public int RowHandle { get; }
    public GridColumn Column { get; }
    public object CellValue { get; internal set; }
    public bool Handled { get; set; }
  }
  public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
}
