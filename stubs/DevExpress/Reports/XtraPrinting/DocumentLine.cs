// Stand-in for a row of DevExpress XtraPrinting bricks: the cells printed side by side at one height.
using System.Collections.Generic;

namespace DevExpress.XtraPrinting
{
  public class DocumentLine
  {
    public DocumentLine()
    {
      Cells = new List<DocumentCell>();
    }

    public List<DocumentCell> Cells { get; private set; }
    /// <summary>Gap above the line, in hundredths of an inch (dropped at the top of a page).</summary>
    public float SpaceBefore { get; set; }
    public bool PageBreakBefore { get; set; }
    /// <summary>Height of a line with no cells (a blank spacer).</summary>
    public float MinHeight { get; set; }
  }
}
