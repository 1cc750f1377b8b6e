// Stand-in for DevExpress XtraPrinting's Page: the lines placed on one printed page, with their tops and heights.
using System.Collections.Generic;

namespace DevExpress.XtraPrinting
{
  public class DocumentPage
  {
    public DocumentPage()
    {
      Lines = new List<PlacedLine>();
    }

    public List<PlacedLine> Lines { get; private set; }

    public class PlacedLine
    {
      public DocumentLine Line { get; set; }
      public float Top { get; set; }
      public float Height { get; set; }
    }
  }
}
