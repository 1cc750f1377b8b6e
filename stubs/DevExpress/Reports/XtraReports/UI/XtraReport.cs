// Stand-in for DevExpress XtraReports' XtraReport: the report itself; CreateDocument runs the bands and their
// events into a simple document held by its PrintingSystem, which a PrintControl shows, prints or exports.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
  public class XtraReport : XtraReportBase, ISupportInitialize
  {
    internal static readonly Font DefaultReportFont = new Font("Tahoma", 8.25f);

    private PrintingSystem FPrintingSystem;
    private readonly XRControlStyleSheet FStyleSheet = new XRControlStyleSheet();
    private readonly FormattingRuleSheet FFormattingRuleSheet = new FormattingRuleSheet();

    public XtraReport()
    {
      Margins = new Margins(100, 100, 100, 100);
      PageWidth = 850;
      PageHeight = 1100;
    }

    /// <summary>Page margins in hundredths of an inch.</summary>
    public Margins Margins { get; set; }
    public int PageWidth { get; set; }
    public int PageHeight { get; set; }
    public bool Landscape { get; set; }
    public string Version { get; set; }
    public string DisplayName { get; set; }

    public XRControlStyleSheet StyleSheet
    {
      get { return FStyleSheet; }
    }

    public FormattingRuleSheet FormattingRuleSheet
    {
      get { return FFormattingRuleSheet; }
    }

    public PrintingSystem PrintingSystem
    {
      get
      {
        if (FPrintingSystem == null)
          FPrintingSystem = new PrintingSystem { CreateDocumentCallback = CreateDocument };
        return FPrintingSystem;
      }
    }

    /// <summary>Runs the report's bands and events and hands the resulting document to the PrintingSystem.</summary>
    public void CreateDocument()
    {
      int lWidth = Landscape ? PageHeight : PageWidth;
      int lHeight = Landscape ? PageWidth : PageHeight;
      Document lDocument = new Document(lWidth, lHeight, Margins);
      new ReportEngine(this, lDocument).Run();
      PrintingSystem.SetDocument(lDocument);
    }

    public void ExportToHtml(string aPath)
    {
      PrintingSystem.ExportToHtml(aPath);
    }

    public void ExportToText(string aPath)
    {
      PrintingSystem.ExportToText(aPath);
    }

    public void Print(string aPrinterName = null)
    {
      PrintingSystem.Print(aPrinterName);
    }

    public void BeginInit()
    {
    }

    public void EndInit()
    {
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && FPrintingSystem != null)
        FPrintingSystem.Dispose();
      base.Dispose(disposing);
    }
  }
}
