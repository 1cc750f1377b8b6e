using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Keeps a multi-row selection for a grid's context menu: a right press on a selected row leaves the selection as
  /// it is (the menu then works on all of it), on another row selects that row alone.
  /// </summary>
  public static class GridMultiSelectBehavior
  {
    public static void InterceptMouseDown(object sender, MouseEventArgs e, GridView aView, PopupMenu aMenu)
    {
      if (e.Button != MouseButtons.Right || aView == null)
        return;
      GridHitInfo lHit = aView.CalcHitInfo(e.Location);
      if (!lHit.InRow || !aView.IsDataRow(lHit.RowHandle))
        return;
      if (!aView.IsRowSelected(lHit.RowHandle))
      {
        aView.ClearSelection();
        aView.SelectRow(lHit.RowHandle);
      }
      aView.FocusedRowHandle = lHit.RowHandle;
      DXMouseEventArgs lArgs = e as DXMouseEventArgs;
      if (lArgs != null)
        lArgs.Handled = true;
    }
  }
}
