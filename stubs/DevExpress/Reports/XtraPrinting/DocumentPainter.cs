// Stand-in for the DevExpress XtraPrinting page drawing: measures and draws document lines with System.Drawing,
// in hundredths of an inch (a 100 dpi bitmap or a printer graphics in Display units).
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraPrinting
{
  public static class DocumentPainter
  {
    public static Bitmap CreateMeasureBitmap()
    {
      Bitmap lBitmap = new Bitmap(1, 1);
      lBitmap.SetResolution(100, 100);
      return lBitmap;
    }

    private static StringFormat Format(DocumentCell aCell)
    {
      StringFormat lFormat = new StringFormat(aCell.WordWrap ? 0 : StringFormatFlags.NoWrap);
      int lAlign = (int)aCell.Alignment;
      lFormat.LineAlignment = lAlign < 4 ? StringAlignment.Near : lAlign < 8 ? StringAlignment.Center : StringAlignment.Far;
      int lHorz = lAlign % 4;
      lFormat.Alignment = lHorz == 1 ? StringAlignment.Center : lHorz == 2 ? StringAlignment.Far : StringAlignment.Near;
      lFormat.Trimming = StringTrimming.Word;
      return lFormat;
    }

    private static float CellWidth(DocumentCell aCell, float aContentWidth)
    {
      float lWidth = aCell.Width > 0 ? aCell.Width : aContentWidth - aCell.Left;
      return Math.Max(1, Math.Min(lWidth, aContentWidth - aCell.Left));
    }

    public static float CellHeight(Graphics aGraphics, DocumentCell aCell, float aContentWidth)
    {
      float lHeight = aCell.MinHeight;
      if (!string.IsNullOrEmpty(aCell.Text) && aCell.Font != null)
      {
        float lTextWidth = Math.Max(1, CellWidth(aCell, aContentWidth) - aCell.Padding.Left - aCell.Padding.Right);
        using (StringFormat lFormat = Format(aCell))
        {
          SizeF lSize = aGraphics.MeasureString(aCell.Text, aCell.Font, new SizeF(lTextWidth, float.MaxValue), lFormat);
          lHeight = Math.Max(lHeight, lSize.Height + aCell.Padding.Top + aCell.Padding.Bottom + 1);
        }
      }
      return lHeight;
    }

    public static float LineHeight(Graphics aGraphics, DocumentLine aLine, float aContentWidth)
    {
      float lHeight = aLine.MinHeight;
      foreach (DocumentCell lCell in aLine.Cells)
        lHeight = Math.Max(lHeight, CellHeight(aGraphics, lCell, aContentWidth));
      return lHeight;
    }

    /// <summary>Draws one page; the graphics origin is the page's top-left corner, units hundredths of an inch.</summary>
    public static void DrawPage(Graphics aGraphics, Document aDocument, DocumentPage aPage)
    {
      aGraphics.SmoothingMode = SmoothingMode.AntiAlias;
      GraphicsState lState = aGraphics.Save();
      aGraphics.TranslateTransform(aDocument.Margins.Left, aDocument.Margins.Top);
      foreach (DocumentPage.PlacedLine lPlaced in aPage.Lines)
        foreach (DocumentCell lCell in lPlaced.Line.Cells)
        {
          RectangleF lRect = new RectangleF(lCell.Left, lPlaced.Top, CellWidth(lCell, aDocument.ContentWidth), lPlaced.Height);
          DrawCell(aGraphics, lCell, lRect);
        }
      aGraphics.Restore(lState);
    }

    private static void DrawCell(Graphics aGraphics, DocumentCell aCell, RectangleF aRect)
    {
      if (aCell.BackColor.A > 0)
        using (Brush lBrush = new SolidBrush(aCell.BackColor))
          aGraphics.FillRectangle(lBrush, aRect);
      if (aCell.Image != null)
      {
        float lHeight = aCell.MinHeight > 0 ? Math.Min(aCell.MinHeight, aRect.Height) : aRect.Height;
        aGraphics.DrawImage(aCell.Image, new RectangleF(aRect.X, aRect.Y, aRect.Width, lHeight));
      }
      if (!string.IsNullOrEmpty(aCell.Text) && aCell.Font != null)
      {
        RectangleF lText = new RectangleF(aRect.X + aCell.Padding.Left, aRect.Y + aCell.Padding.Top,
          Math.Max(1, aRect.Width - aCell.Padding.Left - aCell.Padding.Right), Math.Max(1, aRect.Height - aCell.Padding.Top - aCell.Padding.Bottom));
        using (StringFormat lFormat = Format(aCell))
        using (Brush lBrush = new SolidBrush(aCell.ForeColor.IsEmpty ? Color.Black : aCell.ForeColor))
          aGraphics.DrawString(aCell.Text, aCell.Font, lBrush, lText, lFormat);
      }
      if (aCell.Borders != BorderSide.None)
        using (Pen lPen = new Pen(aCell.BorderColor.IsEmpty ? Color.Black : aCell.BorderColor))
        {
          if ((aCell.Borders & BorderSide.Left) != 0) aGraphics.DrawLine(lPen, aRect.Left, aRect.Top, aRect.Left, aRect.Bottom);
          if ((aCell.Borders & BorderSide.Top) != 0) aGraphics.DrawLine(lPen, aRect.Left, aRect.Top, aRect.Right, aRect.Top);
          if ((aCell.Borders & BorderSide.Right) != 0) aGraphics.DrawLine(lPen, aRect.Right, aRect.Top, aRect.Right, aRect.Bottom);
          if ((aCell.Borders & BorderSide.Bottom) != 0) aGraphics.DrawLine(lPen, aRect.Left, aRect.Bottom, aRect.Right, aRect.Bottom);
        }
    }

    /// <summary>A 100 dpi picture of one page, one pixel per hundredth of an inch.</summary>
    public static Bitmap RenderPage(Document aDocument, DocumentPage aPage)
    {
      Bitmap lBitmap = new Bitmap(aDocument.PageWidth, aDocument.PageHeight);
      lBitmap.SetResolution(100, 100);
      using (Graphics lGraphics = Graphics.FromImage(lBitmap))
      {
        lGraphics.Clear(Color.White);
        lGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        DrawPage(lGraphics, aDocument, aPage);
      }
      return lBitmap;
    }
  }
}
