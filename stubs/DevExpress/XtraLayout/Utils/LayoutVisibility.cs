// Stand-in for DevExpress XtraLayout.Utils: the namespace is only imported by src/, so it holds one enum.
namespace DevExpress.XtraLayout.Utils
{
  public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}
