namespace Quest.Tuning.SQLWorkload
{
  /// <summary>
  /// One line of a chart tooltip: a label and its value text.
  /// </summary>
  public class PopupLabelsEntry
  {
    public PopupLabelsEntry(string aLabel, string aText)
    {
      Label = aLabel;
      Text = aText;
    }

    public string Label { get; set; }
    public string Text { get; set; }
  }
}
