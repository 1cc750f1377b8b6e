// Stand-in for DevExpress XtraGrid's ColumnSortMode and GridControl-level constants.
namespace DevExpress.XtraGrid
{
  public enum ColumnSortMode { Default, Value, DisplayText, Custom }
}
