// Stand-in for DevExpress XtraPrinting's PrintingSystem: holds a report's created document, prints it through
// System.Drawing.Printing and exports it to HTML or text.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DevExpress.XtraPrinting
{
  public class PrintingSystem : Component
  {
    private Document FDocument;

    /// <summary>Called when the document is asked for before it was created (the owning report's CreateDocument).</summary>
    internal Action CreateDocumentCallback { get; set; }

    public event EventHandler DocumentChanged;

    public Document Document
    {
      get
      {
        if (FDocument == null && CreateDocumentCallback != null)
          CreateDocumentCallback();
        return FDocument;
      }
    }

    public int PageCount
    {
      get { return Document == null ? 0 : Document.Pages.Count; }
    }

    internal void SetDocument(Document aDocument)
    {
      FDocument = aDocument;
      if (DocumentChanged != null)
        DocumentChanged(this, EventArgs.Empty);
    }

    private PrintDocument CreatePrintDocument()
    {
      Document lDocument = Document;
      int lPage = 0;
      PrintDocument lPrint = new PrintDocument();
      lPrint.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
      lPrint.PrintPage += (aSender, aArgs) =>
      {
        aArgs.Graphics.PageUnit = System.Drawing.GraphicsUnit.Display;
        if (lDocument != null && lPage < lDocument.Pages.Count)
          DocumentPainter.DrawPage(aArgs.Graphics, lDocument, lDocument.Pages[lPage]);
        lPage++;
        aArgs.HasMorePages = lDocument != null && lPage < lDocument.Pages.Count;
      };
      return lPrint;
    }

    /// <summary>Prints every page on the given printer (the default one when empty).</summary>
    public void Print(string aPrinterName = null)
    {
      using (PrintDocument lPrint = CreatePrintDocument())
      {
        if (!string.IsNullOrEmpty(aPrinterName))
          lPrint.PrinterSettings.PrinterName = aPrinterName;
        lPrint.Print();
      }
    }

    /// <summary>Lets the user pick a printer, then prints; returns false when cancelled.</summary>
    public bool PrintDlg()
    {
      using (PrintDocument lPrint = CreatePrintDocument())
      using (PrintDialog lDialog = new PrintDialog { Document = lPrint, UseEXDialog = true })
      {
        if (lDialog.ShowDialog() != DialogResult.OK)
          return false;
        lPrint.Print();
        return true;
      }
    }

    public void ExportToHtml(string aPath)
    {
      DocumentExporter.ExportToHtml(Document, aPath);
    }

    public void ExportToText(string aPath)
    {
      DocumentExporter.ExportToText(Document, aPath);
    }

    private void ExportWithDialog(string aFilter, Action<string> aExport)
    {
      using (SaveFileDialog lDialog = new SaveFileDialog { Filter = aFilter })
        if (lDialog.ShowDialog() == DialogResult.OK)
          aExport(lDialog.FileName);
    }

    /// <summary>Runs the printing and export commands; view commands belong to the PrintControl.</summary>
    public void ExecCommand(PrintingSystemCommand aCommand)
    {
      switch (aCommand)
      {
        case PrintingSystemCommand.Print: PrintDlg(); break;
        case PrintingSystemCommand.PrintDirect: Print(); break;
        case PrintingSystemCommand.ExportHtm: ExportWithDialog("HTML files (*.html)|*.html", ExportToHtml); break;
        case PrintingSystemCommand.ExportTxt: ExportWithDialog("Text files (*.txt)|*.txt", ExportToText); break;
      }
    }
  }
}
