/*
 * Reads plan-table XML into PlanStep rows and renders them as an aligned text table with a
 * predicates section, as bitmaps drawing the plan as an indented tree, and as a list of notes. A
 * separate method trims DBMS_XPLAN text to three columns. The plan readers go through Parse, which
 * turns blank or malformed XML into null, so a bad plan yields empty text or an empty array
 * instead of an exception. Depth drives all indentation and comes from DEPTH or, failing that,
 * from the parent's depth.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace Quest.Tuning.Common
{
  /// <summary>
  /// Turns a plan into printable forms. A plan is plan-table XML: ROWSET/ROW with ID, PARENT_ID, DEPTH,
  /// OPERATION, OPTIONS, OBJECT_OWNER, OBJECT_NAME, COST, CARDINALITY, ACCESS_PREDICATES, FILTER_PREDICATES and
  /// optional NOTE elements; the DBMS_XPLAN form is the text DBMS_XPLAN prints.
  /// </summary>
  public static class PlanImageArrayHelper
  {
    /// <summary>
    /// Largest image height in pixels; the tree is cut into pages of whole lines that fit in it.
    /// </summary>
    private const int cPageHeight = 1000;

    /// <summary>
    /// One step (row) of a plan.
    /// </summary>
    internal class PlanStep
    {
      public int ID;
      public int ParentID;
      public int Depth;
      public string Operation;
      public string Options;
      public string Owner;
      public string Name;
      public string Cost;
      public string Card;
      public string Access;
      public string Filter;

      public string OperationText
      {
        // E.g. INDEX with RANGE SCAN gives INDEX RANGE SCAN.
        get { return string.IsNullOrEmpty(Options) ? Operation : Operation + " " + Options; }
      }

      public string ObjectText
      {
        // Gives Owner.Name, Name alone when there is no owner, and an empty string when there is
        // no name, even if an owner is set.
        get { return string.IsNullOrEmpty(Name) ? string.Empty : string.IsNullOrEmpty(Owner) ? Name : Owner + "." + Name; }
      }

      /// <summary>
      /// The step's predicates, one "access(...)"/"filter(...)" per line.
      /// </summary>
      public string Predicates
      {
        get
        {
          string lAccess = string.IsNullOrEmpty(Access) ? null : "access(" + Access + ")";
          string lFilter = string.IsNullOrEmpty(Filter) ? null : "filter(" + Filter + ")";
          // Absent predicates are dropped, so a step with neither gives an empty string.
          return string.Join(Environment.NewLine, new[] { lAccess, lFilter }.Where(p => p != null));
        }
      }
    }

    private static XElement Parse(string aPlanXML)
    {
      try
      {
        return string.IsNullOrWhiteSpace(aPlanXML) ? null : XElement.Parse(aPlanXML);
      }
      catch (XmlException)
      {
        return null;
      }
    }

    /// <summary>
    /// The steps of a plan in plan order (empty when there is no plan).
    /// </summary>
    internal static List<PlanStep> ReadPlan(string aPlanXML)
    {
      List<PlanStep> lSteps = new List<PlanStep>();
      XElement lRoot = Parse(aPlanXML);
      if (lRoot == null)
      {
        return lSteps;
      }
      // Finds ROW elements at any depth, the root itself included, in document order.
      foreach (XElement lRow in lRoot.DescendantsAndSelf("ROW"))
      {
        int lID;
        int lParent;
        int lDepth;
        // A missing or non-numeric ID falls back to the row's position, PARENT_ID to -1 and
        // OPERATION to empty; the other fields stay null.
        PlanStep lStep = new PlanStep
        {
          ID = int.TryParse((string)lRow.Element("ID"), out lID) ? lID : lSteps.Count,
          ParentID = int.TryParse((string)lRow.Element("PARENT_ID"), out lParent) ? lParent : -1,
          Operation = (string)lRow.Element("OPERATION") ?? string.Empty, Options = (string)lRow.Element("OPTIONS"),
          Owner = (string)lRow.Element("OBJECT_OWNER"), Name = (string)lRow.Element("OBJECT_NAME"),
          Cost = (string)lRow.Element("COST"), Card = (string)lRow.Element("CARDINALITY"),
          Access = (string)lRow.Element("ACCESS_PREDICATES"), Filter = (string)lRow.Element("FILTER_PREDICATES")
        };
        // Only rows already read are searched, so a derived depth needs the parent to come
        // earlier; the search is linear for each row.
        PlanStep lParentStep = lSteps.FirstOrDefault(s => s.ID == lStep.ParentID);
        // A numeric DEPTH wins; otherwise the depth is the parent's depth plus one, or 0 with no
        // parent. A root at 0 gives a child without DEPTH the depth 1.
        lStep.Depth = int.TryParse((string)lRow.Element("DEPTH"), out lDepth) ? lDepth : lParentStep == null ? 0 : lParentStep.Depth + 1;
        lSteps.Add(lStep);
      }
      return lSteps;
    }

    public static bool IsEmptyPlanXml(string aPlanXML)
    {
      return ReadPlan(aPlanXML).Count == 0;
    }

    /// <summary>
    /// The plan as an indented text table, each level indented by aIndent pixels of aFont, predicates below it.
    /// </summary>
    public static string GetTextPlan(string aPlanXML, Font aFont, int aIndent, string aLanguage)
    {
      List<PlanStep> lSteps = ReadPlan(aPlanXML);
      if (lSteps.Count == 0)
      {
        return string.Empty;
      }
      // One space's width is taken as the difference between two spaces and one, which cancels the
      // padding MeasureText adds; without a font, 6 pixels is used.
      int lSpaceWidth = aFont == null ? 6 : Math.Max(1, TextRenderer.MeasureText("  ", aFont).Width - TextRenderer.MeasureText(" ", aFont).Width);
      // E.g. aIndent 12 with a 4-pixel space gives 3 spaces per level; never fewer than 1.
      int lSpaces = Math.Max(1, (int)Math.Round((double)aIndent / lSpaceWidth));
      List<string[]> lRows = lSteps.Select(s => new[] { s.ID.ToString(CultureInfo.InvariantCulture), new string(' ', s.Depth * lSpaces) + s.OperationText, s.ObjectText, s.Cost ?? "", s.Card ?? "" }).ToList();
      lRows.Insert(0, new[] { "Id", "Operation", "Object", "Cost", "Rows" });
      // Column widths in characters, the header row included.
      int[] lWidths = Enumerable.Range(0, 5).Select(c => lRows.Max(r => r[c].Length)).ToArray();
      StringBuilder lText = new StringBuilder();
      foreach (string[] lRow in lRows)
      {
        // Id, Cost and Rows are right-aligned and Operation and Object left-aligned, two spaces
        // apart, with trailing spaces trimmed.
        lText.AppendLine(string.Join("  ", lRow.Select((v, c) => c == 0 || c >= 3 ? v.PadLeft(lWidths[c]) : v.PadRight(lWidths[c]))).TrimEnd());
      }
      List<PlanStep> lWithPredicates = lSteps.Where(s => s.Predicates.Length > 0).ToList();
      if (lWithPredicates.Count > 0)
      {
        lText.AppendLine().AppendLine("Predicates:");
        foreach (PlanStep lStep in lWithPredicates)
        {
          foreach (string lLine in lStep.Predicates.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
          {
            // Each predicate line is prefixed by its step's Id, padded to the Id column.
            lText.AppendLine(lStep.ID.ToString(CultureInfo.InvariantCulture).PadLeft(lWidths[0]) + " - " + lLine);
          }
        }
      }
      return lText.ToString();
    }

    /// <summary>
    /// The DBMS_XPLAN text at the level aMode asks for: Basic keeps only the Id, Operation and Name columns, the
    /// other levels show the text as it was made.
    /// </summary>
    public static string GetDBMSXPlanText(TPlanImageMode aMode, string aDBMSXPlanXML, Font aFont, string aLanguage)
    {
      if (string.IsNullOrEmpty(aDBMSXPlanXML))
      {
        return string.Empty;
      }
      if (aMode != TPlanImageMode.DBMSXPlanBasic)
      {
        return aDBMSXPlanXML;
      }
      List<string[]> lRows = new List<string[]>();
      // Line ends are normalised so CRLF and LF text split alike.
      foreach (string lLine in aDBMSXPlanXML.Replace("\r\n", "\n").Split('\n'))
      {
        // Only lines starting with | are table rows, so the dashed rules are skipped and rebuilt
        // below. The first blank line after a row ends the table, so later sections are ignored.
        if (lLine.StartsWith("|"))
        {
          string[] lCells = lLine.Trim('|').Split('|');
          // The first three cells are right-trimmed only, so they keep their leading spaces and
          // with them the Operation indentation.
          lRows.Add(lCells.Take(3).Select(c => c.TrimEnd()).ToArray());
        }
        else if (lRows.Count > 0 && lLine.Trim().Length == 0)
        {
          break;
        }
      }
      // No table, or a row with fewer than three cells, returns the original text.
      if (lRows.Count == 0 || lRows.Any(r => r.Length < 3))
      {
        return aDBMSXPlanXML;
      }
      int[] lWidths = Enumerable.Range(0, 3).Select(c => lRows.Max(r => r[c].Length)).ToArray();
      // Cells are padded to column width, joined by | and closed with a space and |; widths 3, 20
      // and 10 give rows 38 characters long.
      Func<string[], string> lFormat = r => "|" + string.Join("|", r.Select((v, c) => v.PadRight(lWidths[c]))) + " |";
      string lRule = new string('-', lFormat(lRows[0]).Length);
      // The first row is taken as the header and framed by rules above and below; each rule is as
      // long as a formatted row.
      StringBuilder lText = new StringBuilder().AppendLine(lRule).AppendLine(lFormat(lRows[0])).AppendLine(lRule);
      lRows.Skip(1).ToList().ForEach(r => lText.AppendLine(lFormat(r)));
      return lText.AppendLine(lRule).ToString();
    }

    /// <summary>
    /// The plan drawn as a tree, aWidth pixels wide, cut into images of at most 1000 pixels high; aTooltip adds each
    /// step's predicates under it.
    /// </summary>
    public static Image[] GetPlanImageArray(int aWidth, string aPlanXML, bool aTooltip, string aLanguage)
    {
      List<PlanStep> lSteps = ReadPlan(aPlanXML);
      List<Image> lImages = new List<Image>();
      // Images are at least 100 pixels wide.
      int lWidth = Math.Max(100, aWidth);
      using (Font lFont = new Font(FontFamily.GenericSansSerif, 8f))
      using (Font lSmall = new Font(FontFamily.GenericSansSerif, 7f))
      {
        int lLineHeight = lFont.Height + 4;
        List<Tuple<PlanStep, string>> lLines = new List<Tuple<PlanStep, string>>();
        foreach (PlanStep lStep in lSteps)
        {
          // A null text marks the step's own line; predicate lines carry their text, plus the step
          // for indentation.
          lLines.Add(Tuple.Create(lStep, (string)null));
          if (aTooltip)
          {
            lLines.AddRange(lStep.Predicates.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Select(p => Tuple.Create(lStep, p)));
          }
        }
        // E.g. a 13-pixel font gives 17-pixel lines and 58 lines per page, so full pages are 986
        // pixels high.
        int lPerPage = Math.Max(1, cPageHeight / lLineHeight);
        for (int lStart = 0; lStart < lLines.Count; lStart += lPerPage)
        {
          List<Tuple<PlanStep, string>> lPage = lLines.Skip(lStart).Take(lPerPage).ToList();
          // The last page is only as high as its lines; the caller owns the returned bitmaps.
          Bitmap lImage = new Bitmap(lWidth, lPage.Count * lLineHeight);
          using (Graphics g = Graphics.FromImage(lImage))
          {
            g.Clear(Color.White);
            for (int i = 0; i < lPage.Count; i++)
            {
              PlanStep lStep = lPage[i].Item1;
              // Each depth level adds 16 pixels of indent.
              int lX = 4 + lStep.Depth * 16;
              int lY = i * lLineHeight + 2;
              if (lPage[i].Item2 != null)
              {
                // Predicate lines are smaller, grey and 14 pixels further in, and they get no
                // marker.
                TextRenderer.DrawText(g, lPage[i].Item2, lSmall, new Rectangle(lX + 14, lY, lWidth - lX - 14, lLineHeight), Color.DimGray, TextFormatFlags.EndEllipsis);
                continue;
              }
              g.FillRectangle(Brushes.SteelBlue, lX, lY + 3, 8, 8);
              // Cost and rows appear only when the step has a cost.
              string lCost = string.IsNullOrEmpty(lStep.Cost) ? string.Empty : "Cost " + lStep.Cost + "  Rows " + lStep.Card;
              int lCostWidth = TextRenderer.MeasureText(lCost, lFont).Width;
              string lText = lStep.OperationText + (lStep.ObjectText.Length > 0 ? "  " + lStep.ObjectText : string.Empty);
              // The operation text gets the width left of the cost column and is cut with an
              // ellipsis.
              TextRenderer.DrawText(g, lText, lFont, new Rectangle(lX + 12, lY, Math.Max(0, lWidth - lX - 16 - lCostWidth), lLineHeight), Color.Black, TextFormatFlags.EndEllipsis);
              TextRenderer.DrawText(g, lCost, lFont, new Rectangle(lWidth - lCostWidth - 4, lY, lCostWidth, lLineHeight), Color.DimGray);
            }
          }
          lImages.Add(lImage);
        }
      }
      // No steps, or unreadable XML, give an empty array.
      return lImages.ToArray();
    }

    /// <summary>
    /// The notes the plan carries, one a line; empty when none.
    /// </summary>
    public static string GetPlanNotes(string aPlanXML, string aLanguage)
    {
      XElement lRoot = Parse(aPlanXML);
      if (lRoot == null)
      {
        return string.Empty;
      }
      // Takes NOTE elements at any depth, trimmed, with blank ones dropped.
      return string.Join(Environment.NewLine, lRoot.Descendants("NOTE").Select(n => n.Value.Trim()).Where(n => n.Length > 0));
    }
  }
}
