/*
 * Adds a Copy item with a Ctrl+C shortcut to a grid's or tree's popup menu and decides when that
 * menu opens. Both kinds of control share AddCopyItem and differ only in how the copied text is
 * built. For a grid, the text is all selected rows; for a tree, it is only the focused node.
 * Showing the menu is left to the controls' event handlers, which call ShowGridMenu or
 * ShowPopupMenu with the event arguments and the screen position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using GridViewType = DevExpress.XtraGrid.Views.Grid.GridView;
using TreeListType = DevExpress.XtraTreeList.TreeList;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The actions every grid's and tree's context menu offers (Copy: the selected rows as tab-separated text) and
  /// how those menus open.
  /// </summary>
  public static class TCommonPopupActions
  {
    public const string cCopyCaption = "Copy";

    private static BarButtonItem AddCopyItem(BarManager aBarManager, PopupMenu aMenu, Func<string> aText)
    {
      // The menu is bound to the manager that owns the new item, so the item can be linked into
      // it.
      aMenu.Manager = aBarManager;
      BarButtonItem lCopy = new BarButtonItem(aBarManager, cCopyCaption) { ItemShortcut = Keys.Control | Keys.C };
      // The text is built at click time, so it reflects the selection at that moment; empty text
      // leaves the clipboard as it was, since SetText rejects empty strings.
      lCopy.ItemClick += (s, e) =>
      {
        string lText = aText();
        if (!string.IsNullOrEmpty(lText))
          Clipboard.SetText(lText);
      };
      // The second argument starts a new group, which puts a separator before Copy when the menu
      // already has links.
      aMenu.LinksPersistInfo.Add(new LinkPersistInfo(lCopy, aMenu.LinksPersistInfo.Count > 0));
      return lCopy;
    }

    public static class GridView
    {
      /// <summary>
      /// Adds the common actions to aMenu, the context menu of aView.
      /// </summary>
      public static void AttachMenu(BarManager aBarManager, PopupMenu aMenu, GridViewType aView)
      {
        AddCopyItem(aBarManager, aMenu, () => RowsText(aView));
      }

      /// <summary>
      /// Shows aMenu for a right click on a row (on the column headers or empty space only when asked).
      /// </summary>
      public static void ShowGridMenu(object sender, object e, PopupMenu aMenu, Point aMousePosition, bool aInColumnPanel, bool aInEmptyArea)
      {
        PopupMenuShowingEventArgs lArgs = e as PopupMenuShowingEventArgs;
        if (lArgs == null || aMenu == null)
          return;
        bool lShow = lArgs.MenuType == GridMenuType.Row || lArgs.MenuType == GridMenuType.Group ||
          (aInColumnPanel && lArgs.MenuType == GridMenuType.Column) || (aInEmptyArea && lArgs.MenuType == GridMenuType.User);
        if (!lShow)
          return;
        // Allow = false suppresses the grid's built-in menu so that only aMenu appears.
        lArgs.Allow = false;
        aMenu.ShowPopup(aMousePosition);
      }

      private static string RowsText(GridViewType aView)
      {
        List<int> lRows = new List<int>(aView.GetSelectedRows());
        // With nothing selected, the focused row is copied only if it is a data row; otherwise
        // nothing is copied.
        if (lRows.Count == 0 && aView.IsDataRow(aView.FocusedRowHandle))
          lRows.Add(aView.FocusedRowHandle);
        StringBuilder lText = new StringBuilder();
        foreach (int lHandle in lRows)
        {
          List<string> lCells = new List<string>();
          foreach (GridColumn lColumn in aView.VisibleColumns)
            lCells.Add(aView.GetRowCellDisplayText(lHandle, lColumn));
          // One line per row, with each row's visible columns joined by tabs. For example, two
          // rows of three columns give two lines of three tab-separated values, each ending in a
          // newline.
          lText.AppendLine(string.Join("\t", lCells.ToArray()));
        }
        return lText.ToString();
      }
    }

    public static class TreeList
    {
      public static void AttachMenu(BarManager aBarManager, PopupMenu aMenu, TreeListType aTree)
      {
        AddCopyItem(aBarManager, aMenu, () => NodeText(aTree.FocusedNode, aTree));
      }

      /// <summary>
      /// On a right button press, focuses the node under the pointer and shows aMenu.
      /// </summary>
      public static void ShowPopupMenu(object sender, object e, PopupMenu aMenu, Point aMousePosition)
      {
        MouseEventArgs lArgs = e as MouseEventArgs;
        TreeListType lTree = sender as TreeListType;
        if (lArgs == null || lArgs.Button != MouseButtons.Right || aMenu == null)
          return;
        if (lTree != null)
        {
          // Focusing the clicked node first makes Copy act on it, since NodeText reads
          // FocusedNode.
          TreeListNode lNode = lTree.CalcHitInfo(lArgs.Location).Node;
          if (lNode != null)
            lTree.FocusedNode = lNode;
        }
        aMenu.ShowPopup(aMousePosition);
      }

      private static string NodeText(TreeListNode aNode, TreeListType aTree)
      {
        if (aNode == null)
          return string.Empty;
        // One tab-separated line without a newline, taking columns in collection order and
        // skipping hidden ones.
        List<string> lCells = new List<string>();
        foreach (TreeListColumn lColumn in aTree.Columns)
          if (lColumn.Visible)
            lCells.Add(aNode.GetDisplayText(lColumn.AbsoluteIndex));
        return string.Join("\t", lCells.ToArray());
      }
    }
  }
}
