// Stand-in for DevExpress Utils' SuperToolTip and its items: a title plus text lines shown as a tool tip.
using System.Collections;
using System.Text;

namespace DevExpress.Utils
{
  public class SuperToolTip
  {
    public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
    public bool IsEmpty { get { return Items.Count == 0; } }

    /// <summary>The tool tip as plain text: title first, then the lines.</summary>
    public override string ToString()
    {
      var lText = new StringBuilder();
      foreach (BaseToolTipItem lItem in Items)
      {
        var lLine = lItem as ToolTipItem;
        if (lLine == null) continue;
        if (lText.Length > 0) lText.AppendLine();
        lText.Append(lLine.Text);
      }
      return lText.ToString();
    }
  }

  public abstract class BaseToolTipItem
  {
  }

  public class ToolTipItem : BaseToolTipItem
  {
    public string Text { get; set; } = "";
    public int LeftIndent { get; set; }
  }

  public class ToolTipTitleItem : ToolTipItem
  {
  }

  public class ToolTipSeparatorItem : BaseToolTipItem
  {
  }
}
