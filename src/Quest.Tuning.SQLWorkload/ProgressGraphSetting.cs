namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// The progress graph's saved view of one workload.
  /// </summary>
  public class ProgressGraphSetting
  {
    public int ZoomPercent { get; set; }
  }
}
