// Stand-in for DevExpress XtraTreeList's TreeList: shows appended nodes (indented by level) in a WinForms ListView with columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
  public class TreeList : Control, ISupportInitialize
  {
    /// <summary>
    /// The tree is drawn as a flat ListView with four spaces of indent per level and no expand
    /// buttons or tree lines, so users cannot expand or collapse nodes as they can in DevExpress.
    /// </summary>
    private readonly ListView FList = new ListView { View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false, Dock = DockStyle.Fill, HeaderStyle = ColumnHeaderStyle.Nonclickable };
    private readonly List<TreeListNode> FRows = new List<TreeListNode>();
    private TreeListNode FFocusedNode;
    private int FInit;

    public TreeList()
    {
      Columns = new TreeListColumnCollection(this);
      Controls.Add(FList);
      FList.SelectedIndexChanged += (s, e) => FocusedNode = FList.SelectedIndices.Count > 0 ? FRows[FList.SelectedIndices[0]] : null;
      FList.MouseDown += (s, e) => OnMouseDown(e);
      FList.MouseUp += (s, e) => OnMouseUp(e);
      FList.MouseMove += (s, e) => OnMouseMove(e);
      FList.MouseClick += (s, e) => OnMouseClick(e);
      FList.DoubleClick += (s, e) => OnDoubleClick(e);
      FList.KeyDown += (s, e) => OnKeyDown(e);
      FList.KeyUp += (s, e) => OnKeyUp(e);
      // Mono leaves the header of a list filled while hidden undrawn until the list is laid out again.
      FList.VisibleChanged += (s, e) => { if (FList.Visible) { FList.BeginUpdate(); FList.EndUpdate(); } };
      // Only Row's font reaches the list in this stub, and colours and the other appearances are
      // ignored, unlike DevExpress.
      Appearance.Row.Changed += (s, e) => { if (Appearance.Row.HasFont) FList.Font = Appearance.Row.Font; };
      Size = new Size(200, 150);
    }

    public TreeList(IContainer aContainer) : this() { }

    public TreeListColumnCollection Columns { get; }
    public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();
    public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
    public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
    public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
    public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
    public event FocusedNodeChangedEventHandler FocusedNodeChanged;

    public TreeListNode FocusedNode
    {
      get { return FFocusedNode; }
      set
      {
        if (FFocusedNode == value) return;
        var lOld = FFocusedNode;
        FFocusedNode = value;
        var lIndex = value == null ? -1 : FRows.IndexOf(value);
        if (lIndex >= 0 && !FList.Items[lIndex].Selected) FList.Items[lIndex].Selected = true;
        FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(lOld, value));
      }
    }

    public TreeListNode AppendNode(object aNodeData, TreeListNode aParentNode)
    {
      var lValues = aNodeData as object[];
      if (lValues == null && aNodeData is IList) { var lList = (IList)aNodeData; lValues = new object[lList.Count]; lList.CopyTo(lValues, 0); }
      if (lValues == null) lValues = new[] { aNodeData };
      var lNode = new TreeListNode(this, lValues, aParentNode);
      (aParentNode != null ? aParentNode.Nodes : Nodes).Add(lNode);
      RebuildRows();
      return lNode;
    }

    /// <summary>
    /// The parent id is ignored and the node always goes to the root, whereas DevExpress appends it
    /// under the node with that id.
    /// </summary>
    public TreeListNode AppendNode(object aNodeData, int aParentNodeId) { return AppendNode(aNodeData, (TreeListNode)null); }

    public void ClearNodes()
    {
      Nodes.Clear();
      FocusedNode = null;
      RebuildRows();
    }

    public void BeginUpdate() { FInit++; }
    public void EndUpdate() { if (--FInit <= 0) { FInit = 0; RebuildRows(); } }
    public void BestFitColumns() { foreach (ColumnHeader lHeader in FList.Columns) lHeader.Width = -2; }

    public TreeListHitInfo CalcHitInfo(Point aPoint)
    {
      var lItem = FList.GetItemAt(aPoint.X, aPoint.Y);
      return new TreeListHitInfo(lItem == null ? null : FRows[lItem.Index]);
    }

    internal void RebuildColumns()
    {
      if (FInit > 0) return;
      FList.Columns.Clear();
      foreach (var lColumn in VisibleColumns()) FList.Columns.Add(lColumn.Caption, lColumn.Width);
      RebuildRows();
    }

    private List<TreeListColumn> VisibleColumns()
    {
      var lColumns = new List<TreeListColumn>();
      foreach (TreeListColumn lColumn in Columns) if (lColumn.Visible) lColumns.Add(lColumn);
      lColumns.Sort((a, b) => (a.VisibleIndex < 0 ? int.MaxValue : a.VisibleIndex).CompareTo(b.VisibleIndex < 0 ? int.MaxValue : b.VisibleIndex));
      return lColumns;
    }

    private void RebuildRows()
    {
      if (FInit > 0) return;
      if (FList.Columns.Count == 0 && Columns.Count > 0) { RebuildColumns(); return; }
      var lColumns = VisibleColumns();
      FList.BeginUpdate();
      FList.Items.Clear();
      FRows.Clear();
      AddRows(Nodes, lColumns);
      FList.EndUpdate();
      var lIndex = FFocusedNode == null ? -1 : FRows.IndexOf(FFocusedNode);
      if (lIndex >= 0) FList.Items[lIndex].Selected = true;
    }

    private void AddRows(List<TreeListNode> aNodes, List<TreeListColumn> aColumns)
    {
      foreach (var lNode in aNodes)
      {
        var lTexts = new string[Math.Max(1, aColumns.Count)];
        for (int i = 0; i < aColumns.Count; i++) lTexts[i] = Convert.ToString(lNode.GetValue(aColumns[i].AbsoluteIndex)) ?? "";
        lTexts[0] = new string(' ', lNode.Level * 4) + lTexts[0];
        var lItem = new ListViewItem(lTexts);
        // The even-row shade is fixed and ignores Appearance.EvenRow, which DevExpress would use.
        if (OptionsView.EnableAppearanceEvenRow && FRows.Count % 2 == 1) lItem.BackColor = Color.FromArgb(245, 245, 250);
        FList.Items.Add(lItem);
        FRows.Add(lNode);
        if (lNode.Expanded) AddRows(lNode.Nodes, aColumns);
      }
    }

    public void BeginInit() { FInit++; }
    public void EndInit() { FInit = 0; RebuildColumns(); }
  }

  public enum HitInfoType { None, Cell, Column, Empty }

  public class FocusedNodeChangedEventArgs : EventArgs
  {
    public FocusedNodeChangedEventArgs(TreeListNode aOldNode, TreeListNode aNode) { OldNode = aOldNode; Node = aNode; }
    public TreeListNode OldNode { get; }
    public TreeListNode Node { get; }
  }

  public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
}
