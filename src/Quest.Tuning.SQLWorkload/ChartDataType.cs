/*
 * Names the two criteria chart views, total and filtered.
 */
namespace Quest.Tuning.SQLWorkload
{
  public enum ChartDataType
  {
    Total,
    FilteredView
  }
}
