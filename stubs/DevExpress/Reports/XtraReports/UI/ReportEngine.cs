// Stand-in for the DevExpress XtraReports document builder: walks a report's bands in print order, repeats
// detail bands per data row, raises BeforePrint/AfterPrint of bands and controls, skips invisible ones, and turns
// each band's controls into document lines (controls sharing a top edge print side by side on one line).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
  internal sealed class ReportEngine
  {
    private readonly XtraReport FReport;
    private readonly Document FDocument;
    private bool FBreakPending;
    private Graphics FMeasure;

    public ReportEngine(XtraReport aReport, Document aDocument)
    {
      FReport = aReport;
      FDocument = aDocument;
    }

    public void Run()
    {
      if (!FReport.Visible || !FReport.RaiseBeforePrint() || !FReport.Visible)
        return;
      using (Bitmap lBitmap = DocumentPainter.CreateMeasureBitmap())
      using (FMeasure = Graphics.FromImage(lBitmap))
        PrintReportBase(FReport);
      FReport.RaiseAfterPrint();
    }

    private static List<Band> OrderedBands(XtraReportBase aBase)
    {
      return aBase.Bands.Cast<Band>().Select((b, i) => new { Band = b, Index = i })
        .OrderBy(x => x.Band.PrintOrder).ThenBy(x => x.Band is DetailReportBand ? ((DetailReportBand)x.Band).Level : 0)
        .ThenBy(x => x.Index).Select(x => x.Band).ToList();
    }

    private void PrintReportBase(XtraReportBase aBase)
    {
      List<Band> lBands = OrderedBands(aBase);
      IList lRows = aBase.GetRows();
      if (aBase is DetailReportBand && lRows.Count == 0)
        return;
      foreach (Band lBand in lBands.Where(b => b.PrintOrder < 4))
        PrintBand(lBand);
      for (int i = 0; i < lRows.Count; i++)
      {
        aBase.SetCurrentRow(i, lRows[i]);
        foreach (Band lBand in lBands.Where(b => b.PrintOrder == 4))
          PrintBand(lBand);
        foreach (DetailReportBand lDetail in lBands.OfType<DetailReportBand>())
          PrintDetailReport(lDetail);
      }
      foreach (Band lBand in lBands.Where(b => b.PrintOrder > 5))
        PrintBand(lBand);
      aBase.SetCurrentRow(-1, null);
    }

    private void PrintDetailReport(DetailReportBand aDetail)
    {
      if (!aDetail.Visible || !aDetail.RaiseBeforePrint() || !aDetail.Visible)
        return;
      bool lPending = FBreakPending;
      int lCount = FDocument.Lines.Count;
      if (aDetail.PageBreak == PageBreak.BeforeBand)
        FBreakPending = true;
      PrintReportBase(aDetail);
      if (FDocument.Lines.Count == lCount)
        FBreakPending = lPending;
      else if (aDetail.PageBreak == PageBreak.AfterBand)
        FBreakPending = true;
      aDetail.RaiseAfterPrint();
    }

    private void PrintBand(Band aBand)
    {
      if (!aBand.Visible || !aBand.RaiseBeforePrint() || !aBand.Visible)
        return;
      List<DocumentLine> lLines = LayoutChildren(aBand, 0);
      if (lLines.Count > 0)
      {
        if (aBand.PageBreak == PageBreak.BeforeBand)
          FBreakPending = true;
        foreach (DocumentLine lLine in lLines)
        {
          if (FBreakPending)
          {
            lLine.PageBreakBefore = true;
            FBreakPending = false;
          }
          FDocument.Lines.Add(lLine);
        }
        if (aBand.PageBreak == PageBreak.AfterBand)
          FBreakPending = true;
      }
      aBand.RaiseAfterPrint();
    }

    /// <summary>
    /// Lays out the printed children of a band or panel: sorted by top then left; a control joins the current line
    /// when it starts above that line's bottom and does not overlap its cells, otherwise it starts a new line with
    /// the designed gap above it. Tables and panels print as their own lines.
    /// </summary>
    private List<DocumentLine> LayoutChildren(XRControl aContainer, float aOffsetX)
    {
      List<XRControl> lPrinted = new List<XRControl>();
      foreach (XRControl lControl in aContainer.Controls.ToArray())
        if (lControl.Visible && lControl.RaiseBeforePrint() && lControl.Visible)
          lPrinted.Add(lControl);

      List<DocumentLine> lLines = new List<DocumentLine>();
      DocumentLine lRow = null;
      float lRowBottom = 0, lPrevBottom = 0;
      foreach (XRControl lControl in lPrinted.OrderBy(c => c.TopF).ThenBy(c => c.LeftF))
      {
        if (lControl is XRTable || lControl is XRPanel)
        {
          if (lRow != null)
          {
            lLines.Add(lRow);
            lPrevBottom = Math.Max(lPrevBottom, lRowBottom);
            lRow = null;
          }
          List<DocumentLine> lSub = lControl is XRTable ? LayoutTable((XRTable)lControl, aOffsetX + lControl.LeftF)
            : LayoutChildren(lControl, aOffsetX + lControl.LeftF);
          if (lSub.Count == 0 && lControl.HeightF > 0)
            lSub.Add(new DocumentLine { MinHeight = lControl.HeightF });
          if (lSub.Count > 0)
            lSub[0].SpaceBefore += Math.Max(0, lControl.TopF - lPrevBottom);
          lLines.AddRange(lSub);
          lPrevBottom = Math.Max(lPrevBottom, lControl.BottomF);
          continue;
        }
        List<DocumentCell> lCells = MakeCells(lControl, aOffsetX + lControl.LeftF, lControl.WidthF, lControl.HeightF);
        if (lCells.Count == 0)
          continue;
        if (lRow == null || lControl.TopF >= lRowBottom || Overlaps(lRow, lCells[0]))
        {
          if (lRow != null)
          {
            lLines.Add(lRow);
            lPrevBottom = Math.Max(lPrevBottom, lRowBottom);
          }
          lRow = new DocumentLine { SpaceBefore = Math.Max(0, lControl.TopF - lPrevBottom) };
          lRowBottom = lControl.BottomF;
        }
        lRow.Cells.AddRange(lCells);
        lRowBottom = Math.Max(lRowBottom, lControl.BottomF);
      }
      if (lRow != null)
        lLines.Add(lRow);

      foreach (XRControl lControl in lPrinted)
        lControl.RaiseAfterPrint();
      return lLines;
    }

    private static bool Overlaps(DocumentLine aLine, DocumentCell aCell)
    {
      foreach (DocumentCell lCell in aLine.Cells)
        if (lCell.Width <= 0 || aCell.Width <= 0 || (aCell.Left < lCell.Left + lCell.Width && lCell.Left < aCell.Left + aCell.Width))
          return true;
      return false;
    }

    /// <summary>One line per visible row; cells take their width, or their Weight share of the table width.</summary>
    private List<DocumentLine> LayoutTable(XRTable aTable, float aLeft)
    {
      List<DocumentLine> lLines = new List<DocumentLine>();
      foreach (XRTableRow lRow in aTable.Rows.ToArray())
      {
        if (!lRow.Visible || !lRow.RaiseBeforePrint() || !lRow.Visible)
          continue;
        List<XRTableCell> lCells = lRow.Cells.Cast<XRTableCell>().ToList();
        bool lExplicit = lCells.All(c => c.WidthF > 0);
        double lWeights = Math.Max(0.0001, lCells.Sum(c => c.Weight));
        DocumentLine lLine = new DocumentLine { MinHeight = lRow.HeightF };
        float lX = aLeft;
        foreach (XRTableCell lCell in lCells)
        {
          float lWidth = lExplicit ? lCell.WidthF : (float)(aTable.WidthF * lCell.Weight / lWeights);
          if (lCell.Visible && lCell.RaiseBeforePrint() && lCell.Visible)
          {
            lLine.Cells.AddRange(MakeCells(lCell, lX, lWidth, lRow.HeightF));
            lCell.RaiseAfterPrint();
          }
          lX += lWidth;
        }
        lLines.Add(lLine);
        lRow.RaiseAfterPrint();
      }
      return lLines;
    }

    /// <summary>The cells one control prints: its text, image or drawing, then those of its children.</summary>
    private List<DocumentCell> MakeCells(XRControl aControl, float aLeft, float aWidth, float aHeight)
    {
      List<DocumentCell> lCells = new List<DocumentCell>();
      XRLabel lLabel = aControl as XRLabel;
      XRRichText lRich = aControl as XRRichText;
      DocumentCell lCell = new DocumentCell
      {
        Left = aLeft, Width = aWidth, MinHeight = aHeight, Font = aControl.Font, ForeColor = aControl.ForeColor,
        BackColor = aControl.BackColor, BorderColor = aControl.BorderColor, Borders = aControl.Borders, Padding = aControl.Padding,
        Alignment = aControl.TextAlignment, WordWrap = lLabel != null ? lLabel.WordWrap : lRich == null || lRich.WordWrap
      };
      string lText = aControl.GetPrintText();
      XRPictureBox lPicture = aControl as XRPictureBox;
      if (lPicture != null)
        lCell.Image = lPicture.Image;
      else if (lText != null)
      {
        if (lText.Length == 0 && aControl.ProcessNullValues != ValueSuppressType.Leave && !aControl.HasControls)
          return lCells;
        lCell.Text = lText;
        if (lLabel != null && lLabel.AutoWidth && lText.Length > 0)
          lCell.Width = Math.Max(aWidth, FMeasure.MeasureString(lText, lCell.Font).Width + aControl.Padding.Left + aControl.Padding.Right + 2);
      }
      else if (aWidth > 0 && aHeight > 0)
        lCell.Image = Snapshot(aControl, aWidth, aHeight);
      lCells.Add(lCell);
      if (aControl.HasControls)
        foreach (DocumentLine lLine in LayoutChildren(aControl, aLeft))
          lCells.AddRange(lLine.Cells);
      return lCells;
    }

    /// <summary>A picture of a control that draws itself, at twice the document's 100 dpi.</summary>
    private static Bitmap Snapshot(XRControl aControl, float aWidth, float aHeight)
    {
      Bitmap lBitmap = new Bitmap((int)Math.Ceiling(aWidth * 2), (int)Math.Ceiling(aHeight * 2));
      lBitmap.SetResolution(100, 100);
      using (Graphics lGraphics = Graphics.FromImage(lBitmap))
      {
        lGraphics.ScaleTransform(2, 2);
        lGraphics.SmoothingMode = SmoothingMode.AntiAlias;
        lGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        aControl.Draw(lGraphics, new RectangleF(0, 0, aWidth, aHeight));
      }
      lBitmap.SetResolution(200, 200);
      return lBitmap;
    }
  }
}
