/*
 * Parses a statement's XML and writes it as text into a read-only RichTextBox. Each entry is
 * written as a bold title line, then its text and a blank line. The root's SQLID attribute decides
 * whether anything is shown, and each child element of the root becomes one titled section.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Shows a statement's information (HTMLInfo) as a page of formatted text: its classification, conversions
  /// and original text.
  /// </summary>
  public class ucHtmlSQLInfo : BaseXtraUserControl
  {
    private readonly RichTextBox FView = new RichTextBox { ReadOnly = true, Dock = DockStyle.Fill, BorderStyle = BorderStyle.None, BackColor = SystemColors.Window, DetectUrls = false };

    public ucHtmlSQLInfo()
    {
      Controls.Add(FView);
    }

    /// <summary>
    /// The statements are those of a SQL workload (the texts say so).
    /// </summary>
    public bool ForSQLWorkload { get; set; }

    public void UpdateAndGenerateHtml(HTMLFilePrefix aPrefix, string aXML)
    {
      XElement lInfo = null;
      try
      {
        // Malformed XML is caught and left as null, so it is shown like no XML at all.
        lInfo = string.IsNullOrEmpty(aXML) ? null : XElement.Parse(aXML);
      }
      catch (XmlException)
      {
      }
      FView.Clear();
      // Without a SQLID attribute the statement counts as not selected, even if the root has
      // children.
      string lID = lInfo == null ? null : (string)lInfo.Attribute("SQLID");
      if (lID == null)
      {
        Write(null, ForSQLWorkload ? "Select a statement of the workload to see its information." : "No statement is selected.");
      }
      else
      {
        Write(ForSQLWorkload ? "Workload SQL" : "SQL", "ID " + lID);
        bool lAny = false;
        foreach (XElement lItem in lInfo.Elements())
        {
          lAny = true;
          // The element's name becomes the title, and its Value, which includes all nested text,
          // becomes the body.
          Write(Title(lItem.Name.LocalName), lItem.Value);
        }
        if (!lAny)
        {
          Write(null, "No further information was recorded for this statement.");
        }
      }
      // Moves the caret to the start so the view shows the top of the page.
      FView.Select(0, 0);
    }

    private static string Title(string aName)
    {
      switch (aName)
      {
        case "Classification": return "Classification";
        case "Conversions": return "Conversions";
        case "SQLTextBeforeConversion": return "SQL text before conversion";
        // Element names without a mapping are shown as they are.
        default: return aName;
      }
    }

    private void Write(string aTitle, string aText)
    {
      if (aTitle != null)
      {
        // SelectionFont set at the end of the text applies to the text appended next.
        FView.SelectionFont = new Font(Font, FontStyle.Bold);
        FView.AppendText(aTitle + "\n");
      }
      FView.SelectionFont = Font;
      FView.AppendText(aText + "\n\n");
    }
  }
}
