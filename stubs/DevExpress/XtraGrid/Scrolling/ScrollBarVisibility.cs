// Stand-in for DevExpress XtraGrid.Scrolling: the namespace is only imported by src/, so it holds one enum.
namespace DevExpress.XtraGrid.Scrolling
{
  public enum ScrollBarVisibility { Auto, Visible, Hidden }
}
