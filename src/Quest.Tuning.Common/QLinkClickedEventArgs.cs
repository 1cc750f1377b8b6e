using System.Windows.Forms;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// A click on a DevExpressRichTextEdit link: its text and its id.
  /// </summary>
  public class QLinkClickedEventArgs : LinkClickedEventArgs
  {
    public QLinkClickedEventArgs(string aLinkText, string aLinkID)
      : base(aLinkText)
    {
      LinkID = aLinkID;
    }

    public string LinkID { get; private set; }
  }
}
