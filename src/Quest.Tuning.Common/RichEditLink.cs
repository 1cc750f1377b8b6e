namespace Quest.Tuning.Common
{
  /// <summary>
  /// A link put into a DevExpressRichTextEdit's text (RtfFormatWithLink): the text shown and the id its click reports.
  /// </summary>
  public class RichEditLink
  {
    public RichEditLink(string aText, string aLinkID)
    {
      Text = aText;
      LinkID = aLinkID;
    }

    public string Text { get; private set; }
    public string LinkID { get; private set; }
  }
}
