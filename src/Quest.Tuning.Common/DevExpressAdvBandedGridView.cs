using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// The program's banded grid view; it can keep the focused row selected (MustHasRowSelected).
  /// </summary>
  public class DevExpressAdvBandedGridView : AdvBandedGridView
  {
    /// <summary>
    /// When on, a click that would leave no row selected leaves the focused row selected.
    /// </summary>
    public bool MustHasRowSelected { get; set; } = true;

    protected override void RaiseMouseUp(MouseEventArgs e)
    {
      base.RaiseMouseUp(e);
      if (MustHasRowSelected && IsMultiSelect && SelectedRowsCount == 0 && IsDataRow(FocusedRowHandle))
        SelectRow(FocusedRowHandle);
    }
  }
}
