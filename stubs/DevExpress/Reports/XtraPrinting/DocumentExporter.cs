// Stand-in for DevExpress XtraPrinting's HTML and text export: writes a document's pages to a file.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace DevExpress.XtraPrinting
{
  public static class DocumentExporter
  {
    public static void ExportToText(Document aDocument, string aPath)
    {
      StringBuilder lText = new StringBuilder();
      foreach (DocumentPage lPage in aDocument.Pages)
      {
        if (lText.Length > 0)
          lText.Append('\f').AppendLine();
        foreach (DocumentPage.PlacedLine lLine in lPage.Lines)
        {
          string lRow = string.Join("  ", lLine.Line.Cells.Where(c => !string.IsNullOrEmpty(c.Text)).Select(c => c.Text));
          if (lRow.Length > 0)
            lText.AppendLine(lRow);
        }
      }
      File.WriteAllText(aPath, lText.ToString(), Encoding.UTF8);
    }

    public static void ExportToHtml(Document aDocument, string aPath)
    {
      StringBuilder lHtml = new StringBuilder("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"></head><body style=\"background:#eee\">\n");
      foreach (DocumentPage lPage in aDocument.Pages)
      {
        lHtml.AppendFormat(CultureInfo.InvariantCulture,
          "<div style=\"position:relative;background:#fff;margin:10px auto;width:{0}px;height:{1}px;page-break-after:always\">\n",
          aDocument.PageWidth, aDocument.PageHeight);
        foreach (DocumentPage.PlacedLine lLine in lPage.Lines)
          foreach (DocumentCell lCell in lLine.Line.Cells)
            lHtml.Append(CellHtml(aDocument, lCell, lLine));
        lHtml.Append("</div>\n");
      }
      lHtml.Append("</body></html>\n");
      File.WriteAllText(aPath, lHtml.ToString(), Encoding.UTF8);
    }

    private static string CellHtml(Document aDocument, DocumentCell aCell, DocumentPage.PlacedLine aLine)
    {
      float lWidth = aCell.Width > 0 ? aCell.Width : aDocument.ContentWidth - aCell.Left;
      StringBuilder lStyle = new StringBuilder();
      lStyle.AppendFormat(CultureInfo.InvariantCulture, "position:absolute;left:{0}px;top:{1}px;width:{2}px;min-height:{3}px;",
        aDocument.Margins.Left + aCell.Left, aDocument.Margins.Top + aLine.Top, lWidth, aLine.Height);
      if (aCell.Font != null)
        lStyle.AppendFormat(CultureInfo.InvariantCulture, "font-family:'{0}';font-size:{1}pt;{2}", aCell.Font.Name, aCell.Font.SizeInPoints,
          aCell.Font.Bold ? "font-weight:bold;" : string.Empty);
      if (!aCell.ForeColor.IsEmpty)
        lStyle.AppendFormat("color:{0};", ColorTranslator.ToHtml(aCell.ForeColor));
      if (aCell.BackColor.A > 0)
        lStyle.AppendFormat("background:{0};", ColorTranslator.ToHtml(aCell.BackColor));
      lStyle.Append("white-space:pre-wrap;box-sizing:border-box;");
      foreach (BorderSide lSide in new[] { BorderSide.Left, BorderSide.Top, BorderSide.Right, BorderSide.Bottom })
        if ((aCell.Borders & lSide) != 0)
          lStyle.AppendFormat("border-{0}:1px solid {1};", lSide.ToString().ToLowerInvariant(),
            ColorTranslator.ToHtml(aCell.BorderColor.IsEmpty ? Color.Black : aCell.BorderColor));
      string lContent = WebUtility.HtmlEncode(aCell.Text ?? string.Empty);
      if (aCell.Image != null)
        using (MemoryStream lStream = new MemoryStream())
        {
          aCell.Image.Save(lStream, ImageFormat.Png);
          lContent = string.Format(CultureInfo.InvariantCulture, "<img style=\"width:{0}px\" src=\"data:image/png;base64,{1}\">{2}",
            lWidth, Convert.ToBase64String(lStream.ToArray()), lContent);
        }
      return string.Format("<div style=\"{0}\">{1}</div>\n", lStyle, lContent);
    }
  }
}
