// Stand-in for DevExpress XtraReports' XtraReportBase: a report or detail report with bands and a data source
// whose rows the detail band repeats over; GetCurrentRow gives the row being printed.
using System.Collections;
using System.ComponentModel;

namespace DevExpress.XtraReports.UI
{
  public class XtraReportBase : Band
  {
    private object FCurrentRow;

    protected override XRControlCollection CreateControls()
    {
      return new BandCollection(this);
    }

    public BandCollection Bands
    {
      get { return (BandCollection)Controls; }
    }

    /// <summary>A list (IList, IListSource or any IEnumerable) whose items are the rows; null prints the detail once.</summary>
    public object DataSource { get; set; }
    public string DataMember { get; set; }

    /// <summary>Index of the row being printed, -1 outside printing.</summary>
    public int CurrentRowIndex { get; private set; } = -1;

    /// <summary>The row being printed; a detail report without its own data source shares its parent's row.</summary>
    public object GetCurrentRow()
    {
      if (DataSource == null && Parent != null)
      {
        XtraReportBase lParent = Parent as XtraReportBase;
        if (lParent != null)
          return lParent.GetCurrentRow();
      }
      return FCurrentRow;
    }

    internal void SetCurrentRow(int aIndex, object aRow)
    {
      CurrentRowIndex = aIndex;
      FCurrentRow = aRow;
    }

    /// <summary>The rows of DataSource; a single null row when there is none.</summary>
    internal IList GetRows()
    {
      object lSource = DataSource;
      IListSource lListSource = lSource as IListSource;
      if (lListSource != null)
        lSource = lListSource.GetList();
      if (lSource == null)
        return new object[] { null };
      ArrayList lRows = new ArrayList();
      IEnumerable lItems = lSource as IEnumerable;
      if (lItems != null && !(lSource is string))
        foreach (object lItem in lItems)
          lRows.Add(lItem);
      else
        lRows.Add(lSource);
      return lRows;
    }
  }
}
