// Stand-in for DevExpress XtraPrinting's Document: the lines a report produced, laid out on pages of a given size.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
  public class Document
  {
    private List<DocumentPage> FPages;

    public Document(int aPageWidth, int aPageHeight, Margins aMargins)
    {
      PageWidth = aPageWidth;
      PageHeight = aPageHeight;
      Margins = aMargins ?? new Margins(100, 100, 100, 100);
      Lines = new List<DocumentLine>();
    }

    /// <summary>Page size in hundredths of an inch.</summary>
    public int PageWidth { get; private set; }
    public int PageHeight { get; private set; }
    public Margins Margins { get; private set; }
    public List<DocumentLine> Lines { get; private set; }

    public float ContentWidth
    {
      get { return PageWidth - Margins.Left - Margins.Right; }
    }

    public float ContentHeight
    {
      get { return PageHeight - Margins.Top - Margins.Bottom; }
    }

    public IList<DocumentPage> Pages
    {
      get
      {
        if (FPages == null)
          FPages = Paginate();
        return FPages;
      }
    }

    /// <summary>Every text of the document, in printed order.</summary>
    public IEnumerable<string> Texts
    {
      get
      {
        foreach (DocumentLine lLine in Lines)
          foreach (DocumentCell lCell in lLine.Cells)
            if (!string.IsNullOrEmpty(lCell.Text))
              yield return lCell.Text;
      }
    }

    private List<DocumentPage> Paginate()
    {
      List<DocumentPage> lPages = new List<DocumentPage>();
      DocumentPage lPage = new DocumentPage();
      lPages.Add(lPage);
      float lTop = 0;
      using (Bitmap lBitmap = DocumentPainter.CreateMeasureBitmap())
      using (Graphics lGraphics = Graphics.FromImage(lBitmap))
      {
        foreach (DocumentLine lLine in Lines)
        {
          float lHeight = DocumentPainter.LineHeight(lGraphics, lLine, ContentWidth);
          bool lEmpty = lPage.Lines.Count == 0;
          float lSpace = lEmpty ? 0 : lLine.SpaceBefore;
          if (!lEmpty && (lLine.PageBreakBefore || lTop + lSpace + lHeight > ContentHeight))
          {
            lPage = new DocumentPage();
            lPages.Add(lPage);
            lTop = 0;
            lSpace = 0;
          }
          lTop += lSpace;
          lPage.Lines.Add(new DocumentPage.PlacedLine { Line = lLine, Top = lTop, Height = lHeight });
          lTop += lHeight;
        }
      }
      return lPages;
    }
  }
}
