namespace Quest.Tuning.Common.DebugLog
{
  /// <summary>
  /// One bucket of a usage statistic: values from Min to Max (both included) are reported as Text.
  /// </summary>
  public class RangeValue
  {
    public RangeValue(double aMin, double aMax, string aText)
    {
      Min = aMin;
      Max = aMax;
      Text = aText;
    }

    public double Min { get; private set; }

    public double Max { get; private set; }

    public string Text { get; private set; }
  }
}
