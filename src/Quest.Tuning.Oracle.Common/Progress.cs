namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// How far a running job is: its Type (Collect, GenTable, IndexCandidate, GA), Stage and Percent.
  /// </summary>
  public class Progress
  {
    public int Percent { get; set; }

    public string Stage { get; set; }

    public string Type { get; set; }
  }
}
